/*
 * Describes one saved bet scheme: its display fields plus an FNBase settings object chosen by its
 * number-generation type. It converts the scheme to and from XML text. The type is resolved from
 * the stored CHType string, first as a display name and then as an enum name, and the constructor
 * uses it to create FNInfo. GetFileValue writes a Scheme element with the FN settings inside,
 * GetSchemeByFileValue reads it back through the constructor and FNInfo.SetValue, and GetNewScheme
 * copies a scheme by running both in turn.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace IntelligentPlanning
{
    public partial class ConfigurationStatus
    {
        /// <summary> 投注方案，保存为 Scheme\彩种组\方案名-出号方式.txt </summary>
        public class Scheme
        {
            /// <summary> 出号方式的显示名称（方案类型下拉框的文字） </summary>
            private static readonly Dictionary<SchemeCHType, string> CHTypeNameDic = new Dictionary<SchemeCHType, string>
            {
                { SchemeCHType.DMLH, "定码轮换" },
                { SchemeCHType.GJDMLH, "高级定码轮换" },
                { SchemeCHType.GJKMTM, "高级开某投某" },
                { SchemeCHType.LRWCH, "冷热温出号" },
                { SchemeCHType.WJJH, "外接计划" },
                { SchemeCHType.SJCH, "随机出号" },
                { SchemeCHType.YLCH, "遗漏出号" },
                { SchemeCHType.ZJCH, "中奖出号" },
                { SchemeCHType.ZGCH, "重号侦测" },
                { SchemeCHType.KMTM, "开某投某" },
                { SchemeCHType.GDQM, "固定取码" },
                { SchemeCHType.LHKMTM, "龙虎开某投某" },
                { SchemeCHType.CJKMTM, "超级开某投某" },
                { SchemeCHType.ZHFNCH, "组合方案出号" },
                { SchemeCHType.ZHFNLT, "组合方案轮投" },
                { SchemeCHType.NZJH, "内置计划" }
            };

            public bool Selected;
            public string Name;
            /// <summary>
            /// Holds either a display name from CHTypeNameDic or an enum member name; FNCHType
            /// resolves both.
            /// </summary>
            public string CHType;
            /// <summary> 备注，组合方案运行时带给子方案 </summary>
            public string Remark;
            /// <summary> 加密方案（上级共享），不能查看和修改号码 </summary>
            public bool IsViewFNEncrypt;
            public string SchemeCreator;
            public FNBase FNInfo;

            /// <summary> 新方案：出号设置为该出号方式的默认值，再用给出的玩法和选项 </summary>
            public Scheme(bool pSelected, string pName, string pCHType, string pRemark, bool pIsViewFNEncrypt, bool pVisibleMore, bool pBetsJKSelect, string pPlayType, string pPlayName, string pCreator)
            {
                Selected = pSelected;
                Name = pName;
                CHType = pCHType;
                Remark = pRemark;
                IsViewFNEncrypt = pIsViewFNEncrypt;
                SchemeCreator = pCreator;
                // CHType must be assigned before this line, because FNCHType reads it to pick the
                // settings type.
                FNInfo = FNBase.CreateFN(FNCHType);
                // The given options and play overwrite the defaults the new settings object starts
                // with.
                FNInfo.VisibleMore = pVisibleMore;
                FNInfo.BetsJKSelect = pBetsJKSelect;
                FNInfo.PlayType = pPlayType;
                FNInfo.PlayName = pPlayName;
            }

            public SchemeCHType FNCHType
            {
                get
                {
                    // Display names are checked first; for example, "随机出号" gives SJCH.
                    foreach (KeyValuePair<SchemeCHType, string> item in CHTypeNameDic)
                        if (item.Value == CHType)
                            return item.Key;
                    SchemeCHType type;
                    // Next the enum name is tried, so "SJCH" also gives SJCH. Any other text falls
                    // back to NZJH.
                    if (Enum.TryParse(CHType, out type))
                        return type;
                    return SchemeCHType.NZJH;
                }
            }

            /// <summary> 组合方案 </summary>
            public bool IsZHFN
            {
                get { return FNCHType == SchemeCHType.ZHFNCH || FNCHType == SchemeCHType.ZHFNLT; }
            }

            public string ViewName
            {
                // For example, an encrypted scheme "A" shows as "A(密)".
                get { return IsViewFNEncrypt ? Name + "(密)" : Name; }
            }

            public string ViewCHType
            {
                get { return CHType; }
            }

            public string ViewPlay
            {
                get
                {
                    // A combination scheme shows its sub-scheme list in place of a play.
                    if (FNInfo is FNZHFNCH)
                        return string.Join(",", ((FNZHFNCH)FNInfo).ZHFNList);
                    return FNInfo.ViewPlay;
                }
            }

            /// <summary>
            /// 方案文本。pFull 写出全部设置（导出和日志），否则省略默认值；pShare 为共享给下级的文本：不勾选且加密。
            /// </summary>
            public string GetFileValue(bool pFull, bool pShare)
            {
                // Share text always comes out unselected and encrypted. Remark is stored under the
                // attribute String_1, which the reader maps back to it.
                XElement element = new XElement("Scheme",
                    new XAttribute("CHType", CHType ?? ""),
                    new XAttribute("Selected", Selected && !pShare),
                    new XAttribute("IsViewFNEncrypt", IsViewFNEncrypt || pShare),
                    new XAttribute("String_1", Remark ?? ""),
                    new XAttribute("SchemeCreator", SchemeCreator ?? ""),
                    FNInfo.GetValue(pFull));
                // 换行写成字符引用，读回时号码中的换行不变。
                StringBuilder builder = new StringBuilder();
                XmlWriterSettings settings = new XmlWriterSettings { OmitXmlDeclaration = true, Indent = true, NewLineHandling = NewLineHandling.Entitize };
                using (XmlWriter writer = XmlWriter.Create(builder, settings))
                    element.WriteTo(writer);
                return builder.ToString();
            }

            /// <summary> 读取 GetFileValue 的文本，格式不对返回 null </summary>
            public static Scheme GetSchemeByFileValue(string pValue, string pName)
            {
                try
                {
                    // Any parse error, including one thrown by FNInfo.SetValue, ends in the catch
                    // and returns null.
                    XElement element = XElement.Parse(pValue);
                    string chType = (string)element.Attribute("CHType") ?? "";
                    // A root element other than Scheme, or a missing or empty CHType, also yields
                    // null.
                    if (element.Name != "Scheme" || chType == "")
                        return null;
                    // The name comes from pName, not from the text. Play and option flags start
                    // empty and are filled in by SetValue from the FN child element.
                    Scheme scheme = new Scheme((bool?)element.Attribute("Selected") ?? false, pName, chType, (string)element.Attribute("String_1") ?? "", (bool?)element.Attribute("IsViewFNEncrypt") ?? false, false, false, "", "", (string)element.Attribute("SchemeCreator") ?? "");
                    scheme.FNInfo.SetValue(element.Element("FN"));
                    return scheme;
                }
                catch
                {
                    return null;
                }
            }

            /// <summary> 复制为新名称的方案，pUnselect 时新方案不勾选 </summary>
            public Scheme GetNewScheme(string pName, bool pUnselect)
            {
                // Copies through the full text, so the new scheme shares no FNInfo object with
                // this one and keeps its encryption flag.
                Scheme scheme = GetSchemeByFileValue(GetFileValue(true, false), pName);
                if (pUnselect)
                    scheme.Selected = false;
                return scheme;
            }

            /// <summary> 组合方案中子方案运行时的名称“组合方案-子方案” </summary>
            public static string GetZHFNCHFullFNName(string pFNName, string pParentFNName)
            {
                // For example, parent "P" and sub-scheme "C" give "P-C".
                return pParentFNName + "-" + pFNName;
            }
        }
    }
}
