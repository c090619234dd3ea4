/*
 * Resolves the DataTable that a Windows Forms data source finally points to. It unwraps any chain
 * of BindingSource objects, then takes a DataTable directly or picks one out of a DataSet by table
 * name or relation name.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace EvsaRel
{
    public static class DataUtils
    {
        public static DataTable GetDataTable(object dataSource, string dataMember)
        {
            DataTable dataTable = null;

            // Unwraps nested BindingSources down to the real source. A data member passed in by
            // the caller is kept; otherwise the outermost non-empty DataMember found along the
            // chain wins.
            while (dataSource is BindingSource)
            {
                if (string.IsNullOrEmpty(dataMember))
                    dataMember = ((BindingSource)dataSource).DataMember;
                dataSource = ((BindingSource)dataSource).DataSource;
            }
            
            if (dataSource is DataTable)
                dataTable = (DataTable)dataSource;
            else
                if (dataSource is DataSet && !string.IsNullOrEmpty(dataMember))
                {
                    DataSet dataSet = (DataSet)dataSource;
                    // A dotted member such as "Orders.OrderLines" is a relation path, and only its
                    // last segment, "OrderLines", is looked up as a relation.
                    if (dataMember.Contains("."))
                    {
                        dataMember = dataMember.Substring(dataMember.LastIndexOf(".") + 1);
                        dataTable = dataSet.Relations[dataMember].ChildTable;
                    }
                    else
                    if (dataSet.Tables.Contains(dataMember))
                        dataTable = dataSet.Tables[dataMember];
                    else
                    if (dataSet.Relations.Contains(dataMember))
                        dataTable = dataSet.Relations[dataMember].ChildTable;         
                }           
            // Null when the source is neither a DataTable nor a DataSet with a usable member.
            return dataTable;
        }
    }
}
