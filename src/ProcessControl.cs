/*
 * A WinForms user control that shows a process's parameter object, taken from a DataRow, for
 * editing either in a PropertyGrid or as XML text, and sends that XML to a ProcessClient. On load
 * the row's parameter type name is split into class and assembly, and the grid gets either a fresh
 * instance or one deserialized from base64 bytes. Leaving the properties tab writes the grid
 * object to XML through a lazily built DataContractSerializer. Leaving the XML tab parses the text
 * back into the grid, and a parse failure cancels the switch. Two checkboxes control whether
 * hidden members are stripped from the XML and whether the text is HTML-encoded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using System.Xml;

namespace EvsaRel
{
    public class ProcessControl : UserControl
    {
        private readonly ProcessClient Client;
        private readonly DataRow Row;
        private TabControl tabControlMain;
        private TabPage tabPageProperties;
        private TabPage tabPageXML;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private TextBox textBoxProcessName;
        private Label label2;
        private TextBox textBoxParamClassName;
        private TextBox textBoxXML;
        private PropertyGrid propertyGrid;
        private ToolStrip toolStrip;
        private ToolStripButton buttonExecute;
        private CheckBox checkRemoveInvisibleParams;
        private CheckBox checkBoxEncodeCDATA;
        private DataContractSerializer _serializer = null;
        /// <summary>
        /// Member names kept in the XML even when their ParamsProcAttribute marks them as not
        /// visible.
        /// </summary>
        private string[] RequiredMembers = { "Context", "PrimaryKeyList", "PrimaryKeyNames" };
        private IContainer components = null;
        
        /// <summary>
        /// The row is only stored here; its columns are read later in the Load handler.
        /// </summary>
        public ProcessControl(ProcessClient client, DataRow row)
        {
            InitializeComponent();
            this.Client = client;
            this.Row = row;
        }

        private void ProcessControl_Load(object sender, EventArgs e)
        {
            textBoxProcessName.Text  = Convert.ToString(Row["CLASSEPROCESSO"]);
            textBoxParamClassName.Text = Convert.ToString(Row["CLASSEPARAMETROS"]);
            // When no parameter type can be resolved, the grid stays empty, and so the serializer
            // and both XML paths stay inactive.
            object ob = LoadParamsProc(Row);
            if (ob != null)
                propertyGrid.SelectedObject = ob;
        }

        /// <summary>
        /// Carrega os parametros do processo
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private object LoadParamsProc(DataRow row)
        {
            // The type name is expected as "Class,Assembly"; a missing column or an empty value
            // yields null.
            string typeName = row.Table.Columns.Contains("ClasseParametros") ? Convert.ToString(row["ClasseParametros"]) : "";
            if (!String.IsNullOrEmpty(typeName))
            {
                // The stored parameter value is base64 text holding the serialized object bytes.
                byte[] valueParams = (row.Table.Columns.Contains("ValorParametros") && row["ValorParametros"] != DBNull.Value) ? 
                     Convert.FromBase64String(Convert.ToString(row["ValorParametros"])) : null;
                // Carrega o assembly do processo
                int index = typeName.IndexOf(',');
                // For "Ns.Params, Lib" this gives className "Ns.Params" and assemblyName " Lib",
                // with the leading space kept as is.
                string className = typeName.Substring(0, index);
                string assemblyName = typeName.Substring(index + 1);
                Assembly assembly = Utils.LoadAssembly(assemblyName);
                Type type = assembly.GetType(className);
                // Se não há parâmetros retorna uma instancia em branco
                if (valueParams == null && type != null)
                    return Activator.CreateInstance(type);

                // Faz a deserialização do objeto
                if (type != null) 
                    return Utils.BytesToObject(valueParams, type);
            }
            // Reached when there is no type name or the assembly has no type with that class name.
            return null;
        }

        private void buttonExecute_Click(object sender, EventArgs e)
        {
            // On the properties tab the text box may be stale, so the XML is regenerated from the
            // grid first; on the XML tab the typed text is sent as is.
            if (tabControlMain.SelectedTab == tabPageProperties)
                LoadXML();

            string text = textBoxXML.Text;
            // With encoding on, the box holds escaped text (for example "&lt;a&gt;" for "<a>"), so
            // it is decoded back to raw XML before sending.
            if (checkBoxEncodeCDATA.Checked)
                text = HttpUtility.HtmlDecode(text);

            string response = Client.Execute(text);
            MessageBox.Show(response);
        }

        private DataContractSerializer Serializer
        {
            get
            {
                // The serializer is built once, for the type of the grid's object at first use,
                // and reused afterwards; it stays null while the grid is empty.
                if (_serializer == null && propertyGrid.SelectedObject != null)
                {
                    // The contract resolver type is found by name in the RM.Lib assembly and
                    // created through its parameterless constructor.
                    Assembly assembly = Utils.LoadAssembly("RM.Lib");
                    Type type = assembly.GetType("RM.Lib.Communications.RMSDataContractResolver");
                    DataContractResolver contractResolver = (DataContractResolver)Activator.CreateInstance(type);

                    object param = propertyGrid.SelectedObject;
                    // No known types, an unlimited object-graph size, extension data kept, and no
                    // reference preservation, with the resolver passed last.
                    _serializer = new DataContractSerializer(param.GetType(),null, Int32.MaxValue, false, false, null,contractResolver);
                }
                return _serializer;
            }
        }

        private void tabControlMain_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            // e.TabPage is the page being left, so this branch runs when moving from the XML tab
            // to the properties tab.
            if (e.TabPage == tabPageXML)
            {
                // Se for trocando para página XML, 
                // testa a leitura da propriedade e se for possível atualiza o XML
                if (Serializer != null)
                {
                    try
                    {
                        string text = textBoxXML.Text;
                        if (checkBoxEncodeCDATA.Checked)
                            text = HttpUtility.HtmlDecode(text);

                        using (StringReader stringReader = new StringReader(text))
                        {
                            using (XmlReader reader = XmlReader.Create(stringReader))
                            {
                                object param = Serializer.ReadObject(reader);
                                if (param != null)
                                    propertyGrid.SelectedObject = param;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("XML Inválido! Erro: " + ex.Message);
                        // Cancelling keeps the user on the XML tab so the text can be corrected
                        // before the grid is replaced.
                        e.Cancel = true;
                    }
                }
            }
            else
            {
                // Leaving the properties tab refreshes the XML text from the grid's current
                // values.
                LoadXML();
            }
        }

        /// <summary>
        /// Carrega o XML relativo ao parametro
        /// </summary>
        private void LoadXML()
        {
            if (Serializer != null)
            {
                object param = propertyGrid.SelectedObject;
                StringBuilder sb = new StringBuilder();
                try
                {
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Indent = true;
                    using (XmlWriter writer = XmlWriter.Create(sb,settings))
                    {
                        // Flushing before the StringBuilder is read makes sure all serialized
                        // output is in it.
                        Serializer.WriteObject(writer, param);
                        writer.Flush();
                    }
                    if (checkRemoveInvisibleParams.Checked)
                    {
                        // Remove dinamicamente as propriedades com Attributes de invisibilidade
                        List<MemberInfo> members = new List<MemberInfo>();
                        // Both public properties and public fields are checked, since either can
                        // carry the visibility attribute.
                        members.AddRange(param.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy));
                        members.AddRange(param.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy));
                        foreach (MemberInfo member in members)
                        {
                            if (Array.IndexOf(RequiredMembers, member.Name) < 0)
                            {
                                // Obtem os atributos do membro
                                object[] objs = member.GetCustomAttributes(true);
                                foreach (object obj in objs)
                                {
                                    // Verifica se é do tipo ParamsProcAttribute
                                    if (String.Compare(obj.GetType().Name, "ParamsProcAttribute") == 0)
                                    {
                                        PropertyInfo propInfo = obj.GetType().GetProperty("Visible", BindingFlags.Public | BindingFlags.Instance);
                                        if (propInfo != null && (bool)propInfo.GetValue(obj, null) == false)
                                        {
                                            // For member "Foo" this removes "  <Foo>...</Foo>" or
                                            // "  <Foo/>" with its leading spaces and trailing line
                                            // breaks. Singleline lets the body span lines, the
                                            // lazy match stops at the first closing tag, and \b
                                            // keeps "<FooBar>" from matching.
                                            Regex regexProp = new Regex(String.Format("([ ]*<{0}\\b.*?>.*?</{0}>[\\r\\n]*|[ ]*<{0}\\b.*?/>[\\r\\n]*)", member.Name), RegexOptions.Singleline);
                                            Match match = regexProp.Match(sb.ToString());
                                            // Only the first matching element is removed for each
                                            // member.
                                            if (match.Success)
                                                sb.Remove(match.Index, match.Length);
                                        }
                                        // Only the first ParamsProcAttribute on a member is
                                        // considered.
                                        break; // Sai do foreach de Attributes
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // After an error, whatever had been written to the builder still goes into the
                    // text box below.
                    MessageBox.Show("Erro gerando o XML: " + ex.Message);
                }
                // Encoding is applied after stripping, so the regex always works on raw XML.
                if (checkBoxEncodeCDATA.Checked)
                    textBoxXML.Text = HttpUtility.HtmlEncode(sb.ToString());
                else
                    textBoxXML.Text = sb.ToString();
            }
        }

        private void checkRemoveInvisibleParams_CheckedChanged(object sender, EventArgs e)
        {
            // Only the visible XML view is refreshed; on the properties tab the next tab switch
            // regenerates it anyway.
            if (tabControlMain.SelectedTab == tabPageXML)
                LoadXML();
        }

        private void checkBoxEncodeCDATA_CheckedChanged(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab == tabPageXML)
                LoadXML();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: stripping starts checked and encoding unchecked, and the Load,
        /// Deselecting, Click and CheckedChanged handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProcessControl));
            this.tabControlMain = new TabControl();
            this.tabPageProperties = new TabPage();
            this.propertyGrid = new PropertyGrid();
            this.tabPageXML = new TabPage();
            this.textBoxXML = new TextBox();
            this.toolStrip = new ToolStrip();
            this.buttonExecute = new ToolStripButton();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label1 = new Label();
            this.textBoxProcessName = new TextBox();
            this.label2 = new Label();
            this.textBoxParamClassName = new TextBox();
            this.checkRemoveInvisibleParams = new CheckBox();
            this.checkBoxEncodeCDATA = new CheckBox();
            this.tabControlMain.SuspendLayout();
            this.tabPageProperties.SuspendLayout();
            this.tabPageXML.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageProperties);
            this.tabControlMain.Controls.Add(this.tabPageXML);
            this.tabControlMain.Dock = DockStyle.Fill;
            this.tabControlMain.Location = new Point(0, 123);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new Size(495, 281);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Deselecting += new TabControlCancelEventHandler(this.tabControlMain_Deselecting);
            // 
            // tabPageProperties
            // 
            this.tabPageProperties.Controls.Add(this.propertyGrid);
            this.tabPageProperties.Location = new Point(4, 22);
            this.tabPageProperties.Name = "tabPageProperties";
            this.tabPageProperties.Size = new Size(487, 255);
            this.tabPageProperties.TabIndex = 0;
            this.tabPageProperties.Text = "Propriedades";
            this.tabPageProperties.UseVisualStyleBackColor = true;
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = DockStyle.Fill;
            this.propertyGrid.Location = new Point(0, 0);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new Size(487, 255);
            this.propertyGrid.TabIndex = 0;
            // 
            // tabPageXML
            // 
            this.tabPageXML.Controls.Add(this.textBoxXML);
            this.tabPageXML.Location = new Point(4, 22);
            this.tabPageXML.Name = "tabPageXML";
            this.tabPageXML.Size = new Size(487, 255);
            this.tabPageXML.TabIndex = 1;
            this.tabPageXML.Text = "XML";
            this.tabPageXML.UseVisualStyleBackColor = true;
            // 
            // textBoxXML
            // 
            this.textBoxXML.BorderStyle = BorderStyle.None;
            this.textBoxXML.Dock = DockStyle.Fill;
            this.textBoxXML.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXML.Location = new Point(0, 0);
            this.textBoxXML.Multiline = true;
            this.textBoxXML.Name = "textBoxXML";
            this.textBoxXML.ScrollBars = ScrollBars.Both;
            this.textBoxXML.Size = new Size(487, 255);
            this.textBoxXML.TabIndex = 2;
            this.textBoxXML.WordWrap = false;
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
            this.buttonExecute});
            this.toolStrip.Location = new Point(0, 98);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = ToolStripRenderMode.System;
            this.toolStrip.Size = new Size(495, 25);
            this.toolStrip.TabIndex = 3;
            this.toolStrip.Text = "toolStrip1";
            // 
            // buttonExecute
            // 
            this.buttonExecute.Image = ((Image)(resources.GetObject("buttonExecute.Image")));
            this.buttonExecute.ImageTransparentColor = Color.Magenta;
            this.buttonExecute.Name = "buttonExecute";
            this.buttonExecute.Size = new Size(71, 22);
            this.buttonExecute.Text = "Executar";
            this.buttonExecute.Click += new EventHandler(this.buttonExecute_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxProcessName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxParamClassName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkRemoveInvisibleParams, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxEncodeCDATA, 1, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(495, 98);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(54, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "Processo:";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBoxProcessName
            // 
            this.textBoxProcessName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBoxProcessName.Location = new Point(72, 3);
            this.textBoxProcessName.Name = "textBoxProcessName";
            this.textBoxProcessName.ReadOnly = true;
            this.textBoxProcessName.Size = new Size(420, 20);
            this.textBoxProcessName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 26);
            this.label2.Name = "label2";
            this.label2.Size = new Size(63, 26);
            this.label2.TabIndex = 2;
            this.label2.Text = "Parâmetros:";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBoxParamClassName
            // 
            this.textBoxParamClassName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBoxParamClassName.Location = new Point(72, 29);
            this.textBoxParamClassName.Name = "textBoxParamClassName";
            this.textBoxParamClassName.ReadOnly = true;
            this.textBoxParamClassName.Size = new Size(420, 20);
            this.textBoxParamClassName.TabIndex = 3;
            // 
            // checkRemoveInvisibleParams
            // 
            this.checkRemoveInvisibleParams.AutoSize = true;
            this.checkRemoveInvisibleParams.Checked = true;
            this.checkRemoveInvisibleParams.CheckState = CheckState.Checked;
            this.checkRemoveInvisibleParams.Location = new Point(72, 55);
            this.checkRemoveInvisibleParams.Name = "checkRemoveInvisibleParams";
            this.checkRemoveInvisibleParams.Size = new Size(268, 17);
            this.checkRemoveInvisibleParams.TabIndex = 4;
            this.checkRemoveInvisibleParams.Text = "Exibir somente parâmetros específicos do processo";
            this.checkRemoveInvisibleParams.UseVisualStyleBackColor = true;
            this.checkRemoveInvisibleParams.CheckedChanged += new EventHandler(this.checkRemoveInvisibleParams_CheckedChanged);
            // 
            // checkBoxEncodeCDATA
            // 
            this.checkBoxEncodeCDATA.AutoSize = true;
            this.checkBoxEncodeCDATA.Location = new Point(72, 78);
            this.checkBoxEncodeCDATA.Name = "checkBoxEncodeCDATA";
            this.checkBoxEncodeCDATA.Size = new Size(135, 17);
            this.checkBoxEncodeCDATA.TabIndex = 5;
            this.checkBoxEncodeCDATA.Text = "Codificar como CDATA";
            this.checkBoxEncodeCDATA.UseVisualStyleBackColor = true;
            this.checkBoxEncodeCDATA.CheckedChanged += new EventHandler(this.checkBoxEncodeCDATA_CheckedChanged);
            // 
            // ProcessControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ProcessControl";
            this.Size = new Size(495, 404);
            this.Load += new EventHandler(this.ProcessControl_Load);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageProperties.ResumeLayout(false);
            this.tabPageXML.ResumeLayout(false);
            this.tabPageXML.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
