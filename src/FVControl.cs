/*
 * Lets a user run a server-side formula against data supplied by the caller. Execute wraps the
 * control in a modal dialog; the parameter button fetches the formula's parameter table into an
 * editable grid, and the execute button sends the company and formula typed by the user, the
 * stored context and dataset XML, and the edited parameters, then shows the returned message and
 * XML. _parameters is the only state the two handlers share, and loading it first is optional,
 * since execute sends null parameters when none were loaded. Exceptions from either call are shown
 * in a message box instead of propagating.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EvsaRel.FormulaVisual;

namespace EvsaRel
{
    /// <summary>
    /// Execução de uma Fórmula Visual sobre os dados de uma visão ou de um registro
    /// </summary>
    public class FVControl : UserControl
    {
        private readonly FormulaVisualClient Client;
        private readonly string Context;
        private readonly string DataSetXML;
        /// <summary>
        /// Set only by a successful load of parameters and kept for every later execution; null
        /// until then, which execute turns into a null parameter XML.
        /// </summary>
        private DataSet _parameters = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private TextBox textBoxCodColigada;
        private Label label2;
        private TextBox textBoxIdFormula;
        private Button buttonLoadParameters;
        private ToolStrip toolStrip;
        private ToolStripButton buttonExecute;
        private DataGridView gridParameters;
        private TabControl tabControlResult;
        private TabPage tabPageParameters;
        private TabPage tabPageResult;
        private TextBox textBoxMessage;
        private TextBox textBoxResult;
        private IContainer components = null;

        /// <summary>
        /// Context and dataSetXML stay fixed for the control's lifetime and are sent unchanged with
        /// every execution.
        /// </summary>
        public FVControl(FormulaVisualClient client, string context, string dataSetXML)
        {
            InitializeComponent();
            this.Client = client;
            this.Context = context;
            this.DataSetXML = dataSetXML;
        }

        /// <summary>
        /// Mostra a execução de fórmulas em um diálogo
        /// </summary>
        public static void Execute(FormulaVisualClient client, string context, string dataSetXML)
        {
            // ShowDialog blocks until the dialog closes, and the using then disposes the form
            // together with the control it contains.
            using (Form form = new Form())
            {
                FVControl control = new FVControl(client, context, dataSetXML);
                control.Dock = DockStyle.Fill;
                form.Text = "Executar Fórmula Visual";
                form.Size = new Size(600, 500);
                form.StartPosition = FormStartPosition.CenterParent;
                form.Controls.Add(control);
                form.ShowDialog();
            }
        }

        private void buttonLoadParameters_Click(object sender, EventArgs e)
        {
            try
            {
                _parameters = Utils.LoadDataSet(Client.GetParameters(textBoxCodColigada.Text, textBoxIdFormula.Text));
                // A response with no tables leaves the grid empty instead of failing on Tables[0].
                gridParameters.DataSource = _parameters.Tables.Count > 0 ? _parameters.Tables[0] : null;
                tabControlResult.SelectedTab = tabPageParameters;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonExecute_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so its value reaches _parameters before GetXml
            // serialises it; without this the last typed value would be sent stale.
            gridParameters.EndEdit();
            try
            {
                string parametersXML = _parameters != null ? _parameters.GetXml() : null;
                ConWSFormulaVisualResult result = Client.Execute(textBoxCodColigada.Text, textBoxIdFormula.Text, Context, DataSetXML, parametersXML, string.Empty);
                textBoxMessage.Text = result.Message;
                textBoxResult.Text = result.DataSetXML;
                tabControlResult.SelectedTab = tabPageResult;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label1 = new Label();
            this.textBoxCodColigada = new TextBox();
            this.label2 = new Label();
            this.textBoxIdFormula = new TextBox();
            this.buttonLoadParameters = new Button();
            this.toolStrip = new ToolStrip();
            this.buttonExecute = new ToolStripButton();
            this.tabControlResult = new TabControl();
            this.tabPageParameters = new TabPage();
            this.gridParameters = new DataGridView();
            this.tabPageResult = new TabPage();
            this.textBoxResult = new TextBox();
            this.textBoxMessage = new TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.tabControlResult.SuspendLayout();
            this.tabPageParameters.SuspendLayout();
            this.tabPageResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCodColigada, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxIdFormula, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonLoadParameters, 4, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Text = "Coligada:";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBoxCodColigada
            // 
            this.textBoxCodColigada.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBoxCodColigada.Name = "textBoxCodColigada";
            this.textBoxCodColigada.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.Text = "Fórmula:";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBoxIdFormula
            // 
            this.textBoxIdFormula.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBoxIdFormula.Name = "textBoxIdFormula";
            this.textBoxIdFormula.TabIndex = 2;
            // 
            // buttonLoadParameters
            // 
            this.buttonLoadParameters.AutoSize = true;
            this.buttonLoadParameters.Name = "buttonLoadParameters";
            this.buttonLoadParameters.TabIndex = 3;
            this.buttonLoadParameters.Text = "Parâmetros";
            this.buttonLoadParameters.UseVisualStyleBackColor = true;
            this.buttonLoadParameters.Click += new EventHandler(this.buttonLoadParameters_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
            this.buttonExecute});
            this.toolStrip.Location = new Point(0, 29);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new Size(584, 25);
            this.toolStrip.RenderMode = ToolStripRenderMode.System;
            this.toolStrip.TabIndex = 4;
            // 
            // buttonExecute
            // 
            this.buttonExecute.Name = "buttonExecute";
            this.buttonExecute.Text = "Executar";
            this.buttonExecute.Click += new EventHandler(this.buttonExecute_Click);
            // 
            // tabControlResult
            // 
            this.tabControlResult.Controls.Add(this.tabPageParameters);
            this.tabControlResult.Controls.Add(this.tabPageResult);
            this.tabControlResult.Dock = DockStyle.Fill;
            this.tabControlResult.Location = new Point(0, 54);
            this.tabControlResult.Name = "tabControlResult";
            this.tabControlResult.SelectedIndex = 0;
            this.tabControlResult.Size = new Size(584, 407);
            this.tabControlResult.TabIndex = 5;
            // 
            // tabPageParameters
            // 
            this.tabPageParameters.Controls.Add(this.gridParameters);
            this.tabPageParameters.Location = new Point(4, 22);
            this.tabPageParameters.Name = "tabPageParameters";
            this.tabPageParameters.Size = new Size(576, 381);
            this.tabPageParameters.Text = "Parâmetros";
            this.tabPageParameters.UseVisualStyleBackColor = true;
            // 
            // gridParameters
            // 
            this.gridParameters.AllowUserToAddRows = false;
            this.gridParameters.BackgroundColor = SystemColors.Window;
            this.gridParameters.Dock = DockStyle.Fill;
            this.gridParameters.Location = new Point(0, 0);
            this.gridParameters.Name = "gridParameters";
            this.gridParameters.Size = new Size(576, 381);
            this.gridParameters.TabIndex = 0;
            // 
            // tabPageResult
            // 
            this.tabPageResult.Controls.Add(this.textBoxResult);
            this.tabPageResult.Controls.Add(this.textBoxMessage);
            this.tabPageResult.Location = new Point(4, 22);
            this.tabPageResult.Name = "tabPageResult";
            this.tabPageResult.Size = new Size(576, 381);
            this.tabPageResult.Text = "Resultado";
            this.tabPageResult.UseVisualStyleBackColor = true;
            // 
            // textBoxResult
            // 
            this.textBoxResult.BorderStyle = BorderStyle.None;
            this.textBoxResult.Dock = DockStyle.Fill;
            this.textBoxResult.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxResult.Multiline = true;
            this.textBoxResult.Location = new Point(0, 20);
            this.textBoxResult.Name = "textBoxResult";
            this.textBoxResult.Size = new Size(576, 361);
            this.textBoxResult.ScrollBars = ScrollBars.Both;
            this.textBoxResult.TabIndex = 1;
            this.textBoxResult.WordWrap = false;
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.Dock = DockStyle.Top;
            this.textBoxMessage.Location = new Point(0, 0);
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.Size = new Size(576, 20);
            this.textBoxMessage.TabIndex = 0;
            // 
            // FVControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControlResult);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FVControl";
            this.Size = new Size(584, 461);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.tabControlResult.ResumeLayout(false);
            this.tabPageParameters.ResumeLayout(false);
            this.tabPageResult.ResumeLayout(false);
            this.tabPageResult.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
