/*
 * Runs a line-based find and replace over every XML resource of the current document. On click,
 * the window reads both text boxes, collects the XmlResource objects from the warehouse, and scans
 * each one for runs of consecutive lines equal to the find lines. A document with at least one
 * match is rebuilt from the edited lines and written back to its XmlText. Documents without a
 * match are left untouched.
 */
using SolneNia.Data.IO.Tuning;
using SolneNia.ViewModels.Warehouse;
using SolneNia.Shared;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Xml;
using System.Xml.Linq;
using System.Windows.Controls;

namespace SolneNia.CheatCodes
{
    public partial class XmlMultilineFindReplace : Window 
    {
        public XmlMultilineFindReplace()
        {
            InitializeComponent();
        }

        private void ReplaceButton_Click(object sender, RoutedEventArgs e)
        {
            string find_text = FindText.Text;
            string replace_text = ReplaceText.Text;

            XmlResource[] package_xml_documents = FindAllTuningResourcesInPackage();
            MultiLineFindReplace(find_text, replace_text, package_xml_documents);
        }

        /// <summary>
        /// The regex takes each line with its trailing line breaks. Blank pieces, including the
        /// final empty match, are dropped and the rest trimmed, so "  &lt;a&gt;\r\n\r\n
        /// &lt;b/&gt;" becomes ["&lt;a&gt;", "&lt;b/&gt;"]. Indentation and blank lines therefore
        /// never affect matching.
        /// </summary>
        private string[] SplitLines(string text)
        {
            return System.Text.RegularExpressions.Regex.Matches(text, @".*[\r\n]*")
              .Cast<System.Text.RegularExpressions.Match>()
              .Select(m => m.Value)
              .Where(x => !string.IsNullOrWhiteSpace(x))
              .Select(x => x.Trim())
              .ToArray();
        }

        /// <summary>
        /// Matching is leftmost and non-overlapping: with lines [A,B,C,B,C], find [B,C] and replace
        /// [X], the output is [A,X,X]. An empty replace deletes each matched run.
        /// </summary>
        private void MultiLineFindReplace(string find_text, string replace_text, XmlResource[] package_xml_documents)
        {
            string[] findText = SplitLines(find_text);
            string[] replaceText = SplitLines(replace_text);
            foreach (XmlResource package_document in package_xml_documents)
            {
                string[] output_documents_split_by_lines = SplitLines(package_document.XmlText);

                StringBuilder output_document_lines = new StringBuilder();
                int i = 0;
                bool found = false;
                while (i < output_documents_split_by_lines.Length) 
                {
                    // An empty find text never matches, and a run that would reach past the last
                    // line is not tried.
                    bool matched = findText.Length > 0 && i + findText.Length <= output_documents_split_by_lines.Length;
                    for (int j = 0; matched && j < findText.Length; j++)
                    {
                        string output_document_line = output_documents_split_by_lines[i + j];
                        string single_find_text_line = findText[j];
                        if (output_document_line != single_find_text_line)
                        {
                            matched = false;
                            break;
                        }
                    }

                    if (matched)
                    {
                        foreach (string single_replace_text in replaceText)
                        {
                            output_document_lines.AppendLine(single_replace_text);
                        }
                        // Skipping the whole matched run keeps the replacement lines from being
                        // searched again.
                        i += findText.Length;
                        found = true;
                    }
                    else
                    {
                        output_document_lines.AppendLine(output_documents_split_by_lines[i]);
                        i++;
                    }
                }
                // Only changed documents are reparsed, so unmatched resources keep their original
                // formatting.
                if (found)
                {
                    UpdateXmlResource(package_document, output_document_lines);
                }
            }
        }


        private static void UpdateXmlResource(XmlResource package_document, StringBuilder output_document_lines)
        {
            string xml = output_document_lines.ToString();
            using (var xml_stream = new MemoryStream())
            using (var xml_stream_writer = new StreamWriter(xml_stream))
            using (var xml_stream_reader = new StreamReader(xml_stream))
            {
                // Parsing turns the flat, trimmed lines back into indented XML. If the replacement
                // leaves the XML malformed, it throws before XmlText is set, and later documents
                // are not processed.
                var xDocument = XDocument.Parse(xml);
                xDocument.Save(xml_stream_writer);
                // Rewinding is needed because the writer left the stream at its end.
                xml_stream.Position = 0;
                package_document.XmlText = xml_stream_reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Reads the current document straight from AppModel, so a document must be open; only
        /// resources whose data is an XmlResource are kept.
        /// </summary>
        private static XmlResource[] FindAllTuningResourcesInPackage()
        {
            return AppModel.Instance.CurrentDocument.Warehouse.Resources
                .Where(x => x.IsXml)
                .Select(x => x.Data)
                .OfType<XmlResource>()
                .ToArray();
        }
    }
}
