/*
 * Renders an HTML page that documents a data server's schema. It loads the schema DataSet through
 * the DataClient and fills a template resource that is split into sections by comment markers.
 * Generate copies the text outside each section once and repeats the section body: TABLE once per
 * table, FIELD once per column inside each table copy, and RELATION once per relation. When there
 * are no relations, the RELATIONGROUP body is cut out instead. GetFormattedValue HTML-encodes
 * every inserted value except the detail text from GetControlDetail, which already carries its own
 * markup and encoded values. Finally the page is written together with a styles.css file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Data;
using System.Web;
using System.IO;

namespace EvsaRel
{
    public static class DocumentGenerator
    {
        /// <summary>
        /// path is the output HTML file, and its directory also receives styles.css.
        /// </summary>
        public static void Generate(DataClient dataClient, string path)
        {
            string template = Properties.Resources.DataServer;
            using (DataSet dataSet = Utils.LoadDataSet(dataClient.ReadSchema()))
            {
                // Only the first table's key columns are listed, joined with "; ": keys Id and
                // Code give "Id; Code". With no tables the value is empty.
                StringBuilder primaryKey = new StringBuilder();
                if (dataSet.Tables.Count > 0)
                {
                    DataTable dataTable = dataSet.Tables[0];
                    for (int i = 0; i < dataTable.PrimaryKey.Length; i++)
                    {
                        if (i > 0)
                            primaryKey.Append("; ");
                        primaryKey.Append(dataTable.PrimaryKey[i].ColumnName);
                    }
                }

                template = ReplaceStr(template, "[DATASERVER.NAME]", GetFormattedValue(dataClient.DataServerName));
                template = ReplaceStr(template, "[DATASERVER.DESCRIPTION]", string.Empty);
                template = ReplaceStr(template, "[DATASERVER.PRIMARYKEY]", GetFormattedValue(primaryKey));

                int beginIndex, endIndex;
                // beginIndex and endIndex bound the TABLE body. The text before it, with the
                // header placeholders already filled, is copied once here. The text after endIndex
                // is appended later, together with the relation part.
                string tableTemplate = GetTemplateSection(template, "TABLE", out beginIndex, out endIndex);
                StringBuilder doc = new StringBuilder();
                doc.Append(template.Substring(0, beginIndex));

                for (int i = 0; i < dataSet.Tables.Count; i++)
                {
                    DataTable dataTable = dataSet.Tables[i];
                    string docTable = tableTemplate;
                    docTable = ReplaceStr(docTable, "[TABLE.NAME]", GetFormattedValue(dataTable.TableName));
                    // A missing "$Caption" entry gives null, and the placeholder is then removed
                    // rather than filled.
                    docTable = ReplaceStr(docTable, "[TABLE.CAPTION]", GetFormattedValue(dataTable.ExtendedProperties["$Caption"]));

                    int fieldBeginIndex, fieldEndIndex;
                    string fieldTemplate = GetTemplateSection(docTable, "FIELD", out fieldBeginIndex, out fieldEndIndex);
                    StringBuilder docFields = new StringBuilder();
                    docFields.Append(docTable.Substring(0, fieldBeginIndex));
                    foreach (DataColumn dataColumn in dataTable.Columns)
                    {
                        string docField = fieldTemplate;
                        string controlType = Convert.ToString(dataColumn.ExtendedProperties["$ControlType"]);
                        string controlDetail = GetControlDetail(dataColumn, controlType);
                        // A field counts as required if its column disallows DBNull; otherwise
                        // "$UserRequired" decides. TryParse leaves the value false when the
                        // property is missing or not "true"/"false".
                        bool required = !dataColumn.AllowDBNull;
                        if (!required)
                            bool.TryParse(Convert.ToString(dataColumn.ExtendedProperties["$UserRequired"]), out required);

                        docField = ReplaceStr(docField, "[FIELD.NAME]", GetFormattedValue(dataColumn.ColumnName));
                        docField = ReplaceStr(docField, "[FIELD.CAPTION]", GetFormattedValue(dataColumn.Caption));
                        // MaxLength is -1 for columns without a limit, so only positive lengths
                        // are shown.
                        docField = ReplaceStr(docField, "[FIELD.LENGTH]", dataColumn.MaxLength > 0 ? GetFormattedValue(dataColumn.MaxLength) : string.Empty);
                        docField = ReplaceStr(docField, "[FIELD.REQUIRED]", GetFormattedValue(required));
                        // A Type converts to its full name, for example "System.String".
                        docField = ReplaceStr(docField, "[FIELD.DATATYPE]", GetFormattedValue(dataColumn.DataType));
                        docField = ReplaceStr(docField, "[FIELD.DEFAULTVALUE]", GetFormattedValue(dataColumn.DefaultValue));
                        // controlDetail is inserted unencoded because it holds markup such as
                        // "<br/>" alongside values that were already encoded.
                        if (!string.IsNullOrEmpty(controlDetail))
                        {
                            docField = ReplaceStr(docField, "[FIELD.MODE]", GetFormattedValue(controlType));
                            docField = ReplaceStr(docField, "[FIELD.DETAIL]", controlDetail);
                        }
                        else
                        {
                            // Without detail, the FIELDDETAIL body in this column's copy is cut
                            // out, while the marker comments stay in the output. The cut covers
                            // the range that GetTemplateSection reports.
                            int detailBeginIndex, detailEndIndex;
                            GetTemplateSection(docField, "FIELDDETAIL", out detailBeginIndex, out detailEndIndex);
                            docField = docField.Remove(detailBeginIndex, detailEndIndex - detailBeginIndex);
                        }
                        docFields.Append(docField);
                    }
                    // Closes this table's copy with the text after its FIELD body.
                    docFields.Append(docTable.Substring(fieldEndIndex));
                    doc.Append(docFields.ToString());
                }

                int relationBeginIndex, relationEndIndex;
                // The RELATIONGROUP body is removed from template before
                // template.Substring(endIndex) is taken. endIndex was measured before that
                // removal, so it is valid only while the group lies after the TABLE section.
                if (dataSet.Relations.Count == 0)
                {
                    GetTemplateSection(template, "RELATIONGROUP", out relationBeginIndex, out relationEndIndex);
                    template = template.Remove(relationBeginIndex, relationEndIndex - relationBeginIndex);
                    doc.Append(template.Substring(endIndex));
                }
                else
                {
                    string relationTemplate = GetTemplateSection(template, "RELATION", out relationBeginIndex, out relationEndIndex);
                    // Copies once the text between the TABLE body and the RELATION body; after
                    // that, relationTemplate is repeated for each relation.
                    doc.Append(template.Substring(endIndex, relationBeginIndex - endIndex));
                    foreach (DataRelation relation in dataSet.Relations)
                    {
                        StringBuilder parentColumns = new StringBuilder();
                        StringBuilder childColumns = new StringBuilder();
                        // Parent and child columns are joined at matching positions, so parent "A;
                        // B" pairs with child "X; Y" as A→X and B→Y.
                        for (int i = 0; i < relation.ParentColumns.Length; i++)
                        {
                            if (i > 0)
                            {
                                parentColumns.Append("; ");
                                childColumns.Append("; ");
                            }
                            parentColumns.Append(relation.ParentColumns[i].ColumnName);
                            childColumns.Append(relation.ChildColumns[i].ColumnName);
                        }

                        string docRow = relationTemplate;
                        docRow = ReplaceStr(docRow, "[RELATION.NAME]", GetFormattedValue(relation.RelationName));
                        docRow = ReplaceStr(docRow, "[RELATION.PARENTTABLE]", GetFormattedValue(relation.ParentTable.TableName));
                        docRow = ReplaceStr(docRow, "[RELATION.CHILDTABLE]", GetFormattedValue(relation.ChildTable.TableName));
                        docRow = ReplaceStr(docRow, "[RELATION.PARENTCOLUMNS]", GetFormattedValue(parentColumns));
                        docRow = ReplaceStr(docRow, "[RELATION.CHILDCOLUMNS]", GetFormattedValue(childColumns));
                        doc.Append(docRow);
                    }
                    // Appends everything after the RELATION body, which includes the group's
                    // closing text.
                    doc.Append(template.Substring(relationEndIndex));
                }

                // File.WriteAllText replaces any existing styles.css and output file.
                string cssFilePath = Path.Combine(Path.GetDirectoryName(path), "styles.css");
                File.WriteAllText(cssFilePath, Properties.Resources.Styles);
                File.WriteAllText(path, doc.ToString());
            }
        }

        /// <summary>
        /// Builds the HTML detail text for a column's "$ControlType", compared case-insensitively.
        /// Empty or unrecognised types return an empty string, which makes Generate drop the
        /// field's detail section.
        /// </summary>
        private static string GetControlDetail(DataColumn column, string controlType)
        {
            StringBuilder buffer = new StringBuilder();
            if (!string.IsNullOrEmpty(controlType))
                switch (controlType.ToUpper())
                {
                    case "CHECK":
                        buffer.Append("Valor Marcado: ");
                        buffer.Append(GetFormattedValue(column.ExtendedProperties["$ValueChecked"]));
                        buffer.Append("<br/>");
                        buffer.Append("Valor Desmarcado: ");
                        buffer.Append(GetFormattedValue(column.ExtendedProperties["$ValueUnChecked"]));
                        break;
                    case "LIST":
                    case "COMBOBOX":
                    case "RADIOGROUP":
                        // Items and values are split on ';' and paired by position. Entries left
                        // over in the longer list are skipped: items "A;B;C" with values "1;2"
                        // give two pairs. AppendLine puts each part on its own line, which HTML
                        // renders as whitespace.
                        string[] listItems = Convert.ToString(column.ExtendedProperties["$ListItems"]).Split(';');
                        string[] listValues = Convert.ToString(column.ExtendedProperties["$ListValues"]).Split(';');
                        for (int i = 0; i < listItems.Length && i < listValues.Length; i++)
                        {
                            buffer.AppendLine(GetFormattedValue(listItems[i]));
                            buffer.AppendLine(": ");
                            buffer.AppendLine(GetFormattedValue(listValues[i]));
                            buffer.AppendLine("<br/>");
                        }
                        break;
                    case "LOOKUP":
                        // The action, data server and SQL parts appear only when non-empty and
                        // have no separator between them. The key, lookup key and display field
                        // lines are always written.
                        if (!string.IsNullOrEmpty(Convert.ToString(column.ExtendedProperties["$LookupAction"])))
                        {
                            buffer.Append("Action: ");
                            buffer.Append(GetFormattedValue(column.ExtendedProperties["$LookupAction"]));
                        }
                        if (!string.IsNullOrEmpty(Convert.ToString(column.ExtendedProperties["$LookupDataServer"])))
                        {
                            buffer.Append("Data Server: ");
                            buffer.Append(GetFormattedValue(column.ExtendedProperties["$LookupDataServer"]));
                        }
                        if (!string.IsNullOrEmpty(Convert.ToString(column.ExtendedProperties["$LookupConsSQL"])))
                        {
                            buffer.Append("Consulta SQL: ");
                            buffer.Append(GetFormattedValue(column.ExtendedProperties["$LookupConsSQL"]));
                        }
                        buffer.Append("<br/>");
                        buffer.Append("Chave da Tabela: ");
                        buffer.Append(GetFormattedValue(column.ExtendedProperties["$LookupKey"]));
                        buffer.Append("<br/>");
                        buffer.Append("Chave do Lookup: ");
                        buffer.Append(GetFormattedValue(column.ExtendedProperties["$LookupKeyField"]));
                        buffer.Append("<br/>");
                        buffer.Append("Campo de Descri&ccedil;&atilde;o: ");
                        buffer.Append(GetFormattedValue(column.ExtendedProperties["$LookupDisplayField"]));
                        if (!string.IsNullOrEmpty(Convert.ToString(column.ExtendedProperties["$LookupFilter"])))
                        {
                            buffer.Append("<br/>");
                            buffer.Append("Filtro: ");
                            buffer.Append(GetFormattedValue(column.ExtendedProperties["$LookupFilter"]));
                        }
                        break;
                    case "MASKEDTEXT":
                        buffer.Append("M&aacute;scara de Entrada: ");
                        buffer.Append(GetFormattedValue(column.ExtendedProperties["$Mask"]));
                        break;
                    case "TIME":
                        buffer.Append("Modo da Hora: ");
                        // The time mode is read from "$Mask". An unrecognised mode leaves only the
                        // label.
                        switch (Convert.ToString(column.ExtendedProperties["$Mask"]).ToUpper())
                        {
                            case "TIMEOFDAY":
                                buffer.Append("Hora do Dia");
                                break;
                            case "TIMEOFDAY24":
                                buffer.Append("Hora do Dia (24H)");
                                break;
                            case "HOURSAMOUNT":
                                buffer.Append("Montante de Horas");
                                break;
                        }
                        break;
                }

            return buffer.ToString();
        }

        /// <summary>
        /// Null stays null, and ReplaceStr's Replace then deletes the placeholder. Booleans become
        /// "Sim" or "Não", and other values use Convert.ToString. The result is HTML-encoded, so
        /// "&lt;b&gt;" becomes "&amp;lt;b&amp;gt;".
        /// </summary>
        private static string GetFormattedValue(object value)
        {
            string result = value == null ? null : (
                value.GetType() == typeof(bool) ? ((bool)value ? "Sim" : "Não") : Convert.ToString(value)
                );
            return HttpUtility.HtmlEncode(result);
        }

        /// <summary>
        /// Finds "&lt;!-- NAME.BEGIN --&gt;" and "&lt;!-- NAME.END --&gt;" by first occurrence.
        /// Because the marker includes the dot, FIELD never matches FIELDDETAIL, and RELATION never
        /// matches RELATIONGROUP. startIndex is just past the opening marker and endIndex is one
        /// character before the closing one. For "&lt;!-- F.BEGIN --&gt;ab\n&lt;!-- F.END --&gt;"
        /// the method returns "ab".
        /// </summary>
        private static string GetTemplateSection(string template, string sectionName, out int startIndex, out int endIndex)
        {
            string openTemplate = string.Format("<!-- {0}.BEGIN -->", sectionName);
            string closeTemplate = string.Format("<!-- {0}.END -->", sectionName);
            startIndex = template.IndexOf(openTemplate) + openTemplate.Length;
            endIndex = template.IndexOf(closeTemplate) - 1;
            return template.Substring(startIndex, endIndex - startIndex);
        }

        /// <summary>
        /// Replaces every occurrence of oldValue and returns the template unchanged when oldValue
        /// is absent.
        /// </summary>
        private static string ReplaceStr(string template, string oldValue, string newValue)
        {
            if (template.Contains(oldValue))
                template = template.Replace(oldValue, newValue);
            return template;
        }
    }
}
