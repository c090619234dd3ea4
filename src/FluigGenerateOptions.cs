/*
 * Serializable settings for a generation step. FluigGenerateOptions holds a title, workflow and
 * data server names, three switches for what to generate, a list of form fields and a list of
 * lookups. Each FluigGenerateLookup holds its own list of FluigGenerateLookupField entries, each
 * linking a lookup field to a form field. The lists are created on first read and have no setters,
 * so callers fill them in place.
 */
using System.Collections.Generic;

namespace EvsaRel
{
    [System.Serializable]
    public class FluigGenerateOptions
    {
        private string _title;
        private string _workflowName;
        private string _dataServerName;
        private bool m_GenerateForm;
        private bool m_GenerateDataSet;
        private bool _GenerateLookupDataSet;
        /// <summary>
        /// These stay null until the matching property is first read. A serialized instance whose
        /// list was never read therefore carries null here.
        /// </summary>
        private List<FluigGenerateField> _fields = null;
        private List<FluigGenerateLookup> _lookups = null;

        /// <summary>
        /// All three switches start on, so a caller must clear any step it does not want.
        /// </summary>
        public FluigGenerateOptions()
        {
            GenerateForm = true;
            GenerateDataSet = true;
            GenerateLookupDataSet = true;
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public string WorkflowName
        {
            get { return _workflowName; }
            set { _workflowName = value; }
        }

        public string DataServerName
        {
            get { return _dataServerName; }
            set { _dataServerName = value; }
        }

        public bool GenerateForm
        {
            get { return m_GenerateForm; }
            set { m_GenerateForm = value; }
        }

        public bool GenerateDataSet
        {
            get { return m_GenerateDataSet; }
            set { m_GenerateDataSet = value; }
        }

        public bool GenerateLookupDataSet
        {
            get { return _GenerateLookupDataSet; }
            set { _GenerateLookupDataSet = value; }
        }

        /// <summary>
        /// The getter creates the list on first access, so it never returns null, and items are
        /// added to the returned list.
        /// </summary>
        public List<FluigGenerateField> Fields
        {
            get
            {
                if (_fields == null)
                    _fields = new List<FluigGenerateField>();
                return _fields;
            }
        }

        public List<FluigGenerateLookup> Lookups
        {
            get
            {
                if (_lookups == null)
                    _lookups = new List<FluigGenerateLookup>();
                return _lookups;
            }
        }
    }

    /// <summary>
    /// FieldCaption is a public field, while the other members are properties over private fields.
    /// </summary>
    [System.Serializable]
    public class FluigGenerateField
    {
        private string _FieldName;
        public string FieldCaption;
        private bool _Visible;
        private bool _Updatable;

        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }

        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; }
        }

        public bool Updatable
        {
            get { return _Updatable; }
            set { _Updatable = value; }
        }
    }

    [System.Serializable]
    public class FluigGenerateLookup
    {
        private string _LookupDataServer;
        private string _LookupDisplayField;
        private string _FormDisplayField;
        private string _Caption;
        public string LookupDisplayFieldCaption;
        /// <summary>
        /// Created on first read of Fields, like the lists in FluigGenerateOptions.
        /// </summary>
        private List<FluigGenerateLookupField> _fields = null;

        public string LookupDataServer
        {
            get { return _LookupDataServer; }
            set { _LookupDataServer = value; }
        }

        public string LookupDisplayField
        {
            get { return _LookupDisplayField; }
            set { _LookupDisplayField = value; }
        }

        public string FormDisplayField
        {
            get { return _FormDisplayField; }
            set { _FormDisplayField = value; }
        }

        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; }
        }

        /// <summary>
        /// The getter never returns null, and entries are added to the returned list.
        /// </summary>
        public List<FluigGenerateLookupField> Fields
        {
            get
            {
                if (_fields == null)
                    _fields = new List<FluigGenerateLookupField>();
                return _fields;
            }
        }
    }

    /// <summary>
    /// LookupField and FormField name the two ends of one mapping. LookupFieldOrigin and Caption
    /// are public fields.
    /// </summary>
    [System.Serializable]
    public class FluigGenerateLookupField
    {
        private string _LookupField;
        public string LookupFieldOrigin;
        public string Caption;
        private string _FormField;

        public string LookupField
        {
            get { return _LookupField; }
            set { _LookupField = value; }
        }

        public string FormField
        {
            get { return _FormField; }
            set { _FormField = value; }
        }

    }
}
