/*
 * Loads per-field parsing rules from an XML file and keeps them in a static list that all
 * instances share. The first successful GetRuleSource call fixes the list for every caller,
 * whatever path later instances pass, until Refresh clears it. Each rule is filled by reflection
 * from the attributes of a Field element under Data/Set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;


namespace ISO8583
{
    public class clsParsingParameter
    {
        #region Variable
        /// <summary>
        /// 共用解析欄位的解析規則
        /// </summary>
        static private List<strcParsingParameter> ParsingRules;

        /// <summary>
        /// Only these attributes are read, so Remark is never filled from the XML. Each one must be
        /// present on every Field element, because reading an absent one throws.
        /// </summary>
        readonly List<string> XMLAttributes = new List<string>()
        {
            "KeyName",
            "DataType",
            "FixedLength",
            "DataLength",
            "NoParser"
        };

        private string PathName = string.Empty;
        #endregion


        public clsParsingParameter(string gPathName)
        {
            PathName = gPathName;
        }

        /// <summary>
        /// 取得解析欄位的解析規則
        /// </summary>
        /// <returns></returns>
        public List<strcParsingParameter> GetRuleSource()
        {
            if (ParsingRules != null)
            {
                return ParsingRules;
            }

            ParsingRules = new List<strcParsingParameter>();
            try
            {
                if (!string.IsNullOrWhiteSpace(PathName))
                {
                    ParsingRules = GetRuleFromXml();
                }
            }
            catch (Exception)
            {
                ParsingRules = null;
                throw;
            }

            return ParsingRules;
        }

        private List<strcParsingParameter> GetRuleFromXml()
        {
            List<strcParsingParameter> ParsingRules = new List<strcParsingParameter>();
            try
            {
                // ".xml" is appended only when the path does not already contain it, in any letter
                // case.
                if (!PathName.ToLowerInvariant().Contains(".xml"))
                {
                    PathName += ".xml";
                }

                var xmlData = XDocument.Load(PathName).Element("Data").Elements("Set");
                if (xmlData != null && xmlData.Count() > 0)
                {
                    foreach (var ele in xmlData.Elements("Field"))
                    {
                        var rule = new strcParsingParameter();
                        var p_rule = rule.GetType().GetProperties();

                        #region Import the xml data to parsing rule object
                        foreach (var tFieldName in XMLAttributes)
                        {
                            // An empty attribute is skipped, so that property keeps its default
                            // (false, 0 or null).
                            if (string.IsNullOrWhiteSpace(ele.Attribute(tFieldName).Value.ToString()))
                            {
                                continue;
                            }

                            var pRule = p_rule.Where(p => p.Name == tFieldName).FirstOrDefault();
                            if (pRule != null)
                            {
                                if (pRule.PropertyType == typeof(string))
                                {
                                    pRule.SetValue(rule, ele.Attribute(tFieldName).Value.ToString(), null);
                                }
                                else
                                {
                                    // Non-string properties go through Convert.ChangeType, so
                                    // FixedLength and NoParser need "true" or "false" and
                                    // DataLength needs an integer.
                                    pRule.SetValue(rule, Convert.ChangeType(ele.Attribute(tFieldName).Value.ToString(), pRule.PropertyType), null);
                                }
                            }
                        }
                        #endregion

                        ParsingRules.Add(rule);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return ParsingRules;
        }

        /// <summary>
        /// 強制重新匯入解析規則
        /// </summary>
        public void Refresh()
        {
            // Later GetRuleSource calls reload the file. Lists already handed out, such as a
            // clsISO8583's ParsingRules, keep the old rules.
            ParsingRules = null;
        }
    }
}
