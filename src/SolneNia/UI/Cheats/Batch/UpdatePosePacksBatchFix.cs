/*
 * Fills a "sort_name" element in each snippet tuning resource with the localized text of its
 * display_name. Each resource's XML is parsed and its display_name string key is looked up in the
 * package's string tables. A sort_name element is created after display_name if it is missing, and
 * it is set to the found text. The XML is re-serialized, and needs_modification is set, only when
 * the element was added or its value changed.
 */
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Tuning;
using SolneNia.Logging;
using SolneNia.ViewModels.Animation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SolneNia.UI.Cheats.Batch
{
    public class UpdatePosePacksBatchFix : BatchResourceEditorOld
    {
        public override string TitleText => "BatchFix_UpdatePosePacksBatchFix";
        public override IEnumerable<uint> ResourceTypes => new[] { SnippetTuningResource.Type };
        
        public override void ProcessResources(Data.IO.Package.IDBPFResourcePointer[] resource_handles, Data.IO.Package.IDBPFPackage p, out bool needs_modification)
        {
            // String tables are fetched once per call and ordered by language code. When several
            // tables hold the key, the one whose code sorts first supplies the text.
            var stbls = p.FindAllByType(StringTable.Type).OrderBy(x => StringTableManager.GetLanguageCode(x.Instance)).Select(p.FetchResource<StringTable>).ToArray();

            needs_modification = false;

            foreach (var resource_handle in resource_handles)
            {
                var xml_resource = p.FetchResource<SnippetTuningResource>(resource_handle);
                // Tracked per resource so that only changed documents are rewritten.
                bool xml_res_changed = false;

                if (xml_resource != null)
                {
                    var xDoc = XDocument.Parse(xml_resource.XmlText);
                    var root_element = xDoc.Root;

                    if (root_element != null)
                    {
                        // Only direct children of the root that carry an "n" attribute are
                        // considered, so nested elements named display_name or sort_name are
                        // ignored.
                        var top_elements = root_element.Elements().Select(e => new { e, n = e.Attribute("n") }).Where(a => a.n != null).Select(a => new { name = a.n.Value, e = a.e, v = a.e.Value }).ToArray();
                        var display_name = top_elements.Where(x => x.name == "display_name").Select(x => x.e).FirstOrDefault();

                        if (display_name == null)
                        {
                            BRADATOLog.Instance.Log(LogLevel.Error, $"Unable to update pose pack {resource_handle} in {p.Filename}. No display name found.");
                            // A resource without display_name is skipped and left as it was; a
                            // null resource or root is skipped without a log entry.
                            continue;
                        }

                        var pack_display_name_key = AnimationPackCustomContent.ParseStringTableKey(display_name.Value);
                        string sort_name_value = "";

                        // A key of zero or less, or a key found in no table, leaves
                        // sort_name_value as the empty string.
                        if (pack_display_name_key > 0)
                            sort_name_value = stbls.SelectMany(stbl => stbl.Entries, (stbl, entry) => new { stbl, entry }).Where(a => a.entry.Key == pack_display_name_key).Select(a => a.entry.Value).FirstOrDefault() ?? string.Empty;

                        var sort_name = top_elements.Where(x => x.name == "sort_name").Select(x => x.e).FirstOrDefault();
                        if (sort_name == null)
                        {
                            // The new element is a T element with n="sort_name", placed directly
                            // after display_name.
                            sort_name = new XElement(XName.Get("T"), new XAttribute(XName.Get("n"), "sort_name"));
                            display_name.AddAfterSelf(sort_name);
                            xml_res_changed = true;
                        }

                        // A freshly created element has an empty value. If the lookup also gave an
                        // empty string, only the creation marks the resource changed.
                        if (sort_name.Value != sort_name_value)
                        {
                            xml_res_changed = true;
                            sort_name.Value = sort_name_value;
                        }

                        if (xml_res_changed)
                        {
                            // The whole document is written back without indentation.
                            xml_resource.XmlText = xDoc.ToString(SaveOptions.DisableFormatting);
                            needs_modification = true;
                        }
                    }
                }
            }
        }
    }
}
