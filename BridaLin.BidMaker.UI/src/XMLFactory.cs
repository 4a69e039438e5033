/*
 * Reads tender and bid project data from XML into view-model objects, compares a tenderee's
 * requirements with a tenderer's bid letter, and recalculates the money tables of a JobList.
 * GetAHProjectByXML loads a file and passes its root element to GetAttFromXML, which fills
 * properties by reflection and recurses into child elements, creating nested objects from
 * TenderInfoClear.ViewModel.dll in the application folder. CheckItem walks two models side by side
 * and returns text messages. The Check methods recompute each row, such as base times rate or
 * quantity times rate, rounded to the digits the bid itself shows, and return CommitResult rows;
 * the GetError methods run the same kind of checks but set Remark on the failing items and return
 * those items. The last region saves and loads whole models with XmlSerializer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using TenderInfoClear.ViewModel;
using TenderInfoClear.ViewModel.AH;

namespace BridaLin.BidMaker.UI
{

    /// <summary>
    /// XML转Model
    /// 将序列化XML转换为Model对象
    /// </summary>
    public static class XMLFactory
    {
        /// <summary>
        /// 从XML获取安徽的工程信息Model
        /// </summary>
        /// <param name="FilePath"></param>
        /// <returns></returns>
        public static ConstructProject GetAHProjectByXML(this string FilePath)
        {
            // A null or empty path gives null, while any later failure gives a model that may be
            // partly filled, so callers can only tell "no path" from "bad file" by null versus a
            // half-populated object.
            if (string.IsNullOrEmpty(FilePath)) return null;
            ConstructProject model = new ConstructProject();
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                // Clearing the resolver stops the loader from fetching external DTDs or entities
                // that the file refers to.
                xmldoc.XmlResolver = null;
                xmldoc.Load(FilePath);
                XmlElement x = xmldoc.DocumentElement;
                // GetAttFromXML fills the model in place and returns the same instance, so its
                // return value is not needed here.
                GetAttFromXML(model, x);
            }
            catch (Exception)
            {
                // Load errors and the exceptions GetAttFromXML rethrows end here, and whatever was
                // filled before the failure is returned.
                return model;
            }
            return model;
        }
        /// <summary>
        /// 从XML获取数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static object GetAttFromXML(object model, XmlElement xml)
        {
            // Each public property is filled in one of three ways: an XML attribute with exactly
            // the property's name gives a scalar value; otherwise a generic property is built from
            // every child element named like its element type; otherwise the first child element
            // named like the property is parsed recursively. For example, a List<BQItem> property
            // collects every <BQItem> child, and a NormTable property reads the <NormTable> child.
            Type t_model = model.GetType();
            PropertyInfo[] properties_model = t_model.GetProperties();
            // Nested objects are created by full type name from this assembly, so it must sit in
            // the application base directory and nested types need public parameterless
            // constructors.
            string appPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TenderInfoClear.ViewModel.dll");
            foreach (PropertyInfo p in properties_model)
            {
                try
                {
                    // Attribute lookup is case-sensitive, unlike the element-name matching below,
                    // which ignores case.
                    if (xml.Attributes[p.Name] != null)
                    {
                        // Convert.ChangeType cannot target Nullable<T>, so for an int? property
                        // the underlying int is used; the attribute text "12" becomes a boxed 12
                        // that the int? property accepts. Text is converted with the current
                        // culture's number format.
                        Type nullableType = Nullable.GetUnderlyingType(p.PropertyType);
                        if (nullableType != null)
                        {
                            p.SetValue(model, Convert.ChangeType(xml.Attributes[p.Name].Value, nullableType), null);
                        }
                        else
                            p.SetValue(model, Convert.ChangeType(xml.Attributes[p.Name].Value, p.PropertyType), null);
                    }
                    else if (p.PropertyType.IsGenericType || p.PropertyType.IsArray)//解析List
                    {
                        // The first generic argument is the element type, e.g. BQItem for
                        // List<BQItem>.
                        Type T = p.PropertyType.GetGenericArguments()[0];
                        Type listType = typeof(List<>);
                        Type[] typeArgs = { T };
                        Type makeme = listType.MakeGenericType(typeArgs);
                        // A new List<T> is built rather than adding to the property's current
                        // value, so whatever the model's constructor put there is replaced.
                        object o = Activator.CreateInstance(makeme);
                        // Add is looked up on the declared property type and invoked on the new
                        // List<T>; a property type without an Add method is skipped and keeps its
                        // old value.
                        MethodInfo methodinfo = p.PropertyType.GetMethod("Add");
                        if (methodinfo == null) continue;
                        foreach (XmlElement n in xml.ChildNodes.OfType<XmlElement>())
                        {
                            // Children match when their name equals the element type's simple
                            // name, ignoring case, so both <BQItem> and <bqitem> count; the child
                            // order is kept in the list.
                            if (n.Name.ToLower() == T.Name.ToLower())
                            {
                                // Each list entry is created by full type name and then filled
                                // from its own attributes and children through the same method.
                                object oi = Assembly.LoadFile(appPath).CreateInstance(T.FullName);
                                oi = GetAttFromXML(oi, n);
                                methodinfo.Invoke(o, new object[] { Convert.ChangeType(oi, T) });
                            }
                        }
                        p.SetValue(model, Convert.ChangeType(o, p.PropertyType), null);
                    }
                    else//普通对象
                    {
                        // For any other property type an instance is created from the view-model
                        // assembly; it stays unassigned when no child element has the property's
                        // name.
                        object o = Assembly.LoadFile(appPath).CreateInstance(p.PropertyType.FullName);
                        foreach (XmlElement n in xml.ChildNodes.OfType<XmlElement>())
                        {
                            // Only the first child whose name equals the property name, ignoring
                            // case, is used; the break leaves later duplicates unread.
                            if (n.Name.ToLower() == p.Name.ToLower())
                            {
                                o = GetAttFromXML(o, n);
                                Type nullableType = Nullable.GetUnderlyingType(p.PropertyType);
                                if (nullableType != null)
                                {
                                    p.SetValue(model, Convert.ChangeType(o, nullableType), null);
                                }
                                else
                                    p.SetValue(model, Convert.ChangeType(o, p.PropertyType), null);
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure on any property is wrapped in a new Exception carrying the full
                    // text of the original and ends the whole call, so later properties stay
                    // unset.
                    throw new Exception(ex.ToString());
                }
            }
            return model;
        }

        #region 投标文件投标函检查
        /// <summary>
        /// 对比util工程量，如果没有检测到子项，则返回工程量无此子项，如果检测到，但值不等，返回该项数不相等
        /// </summary>
        /// <param name="modelTenderee"></param>
        /// <param name="modelTender"></param>
        /// <returns></returns>
        public static List<string> CheckItem(object modelTenderee, object modelTender)
        {
            // Compares a tenderee model with the tenderer's model recursively and returns
            // messages: "not equal" for flagged scalar fields that differ, "missing" for unmatched
            // list entries, and "field missing" for properties the tender type lacks.
            List<string> lstReturn = new List<string>();
            if (modelTenderee == null) return lstReturn;
            Type tendereeModelType = modelTenderee.GetType();
            // TendereeInfo and TenderInfo objects give no messages at any depth, because nested
            // calls stop here as well.
            if (tendereeModelType == typeof(TenderInfoClear.ViewModel.AH.TendereeInfo) || tendereeModelType == typeof(TenderInfoClear.ViewModel.AH.TenderInfo))
                return new List<string>();
            if (modelTender == null)
            {
                // A missing tender object gives one message built from the tenderee object's
                // ToString.
                lstReturn.Add(modelTenderee.ToString() + ",该项不存在");
                return lstReturn;
            }
            Type tenderModelType = modelTender.GetType();
            PropertyInfo[] properties = tendereeModelType.GetProperties();
            foreach (PropertyInfo property in properties)
            {
                // Any exception while checking one property is swallowed, and that property adds
                // no message.
                try
                {
                    // CustomAttribute supplies the label and the NeedCheck flag; without the
                    // attribute the property name is the label and the flag is "NO".
                    object[] properytAttrs = property.GetCustomAttributes(typeof(TenderInfoClear.ViewModel.CustomAttribute), true);
                    string attrDescription = (properytAttrs.Count() < 1) ? property.Name : ((TenderInfoClear.ViewModel.CustomAttribute)properytAttrs[0]).Description;
                    string attrNeedCheck = (properytAttrs.Count() < 1) ? "NO" : ((TenderInfoClear.ViewModel.CustomAttribute)properytAttrs[0]).NeedCheck;
                    //如果TenderModel包含该对象，则比较，否则记为字段缺失
                    if (tenderModelType.GetProperties().Contains(property))
                    {
                        //值类型
                        if (property.PropertyType.IsValueType || property.PropertyType.FullName == "System.String")
                        {
                            // Scalars and strings are checked only when the attribute exists and
                            // its NeedCheck is exactly "NeedCheck".
                            if (properytAttrs.Count() < 1) continue;
                            if (attrNeedCheck != "NeedCheck") continue;
                            //项目不相等
                            if (Convert.ToString(property.GetValue(modelTenderee, null)).Trim() != Convert.ToString(property.GetValue(modelTender, null)).Trim())
                            {
                                lstReturn.Add(attrDescription + ",字段不相等：" + Convert.ToString(property.GetValue(modelTenderee, null)) + "和" + Convert.ToString(property.GetValue(modelTender, null)));
                            }
                        }
                        //集合泛型或数组
                        else if (property.PropertyType.IsGenericType || property.PropertyType.IsArray)
                        {
                            // List entries are paired by the first property that GetProperties
                            // lists for the element type, which acts as the key.
                            Type tempType = property.PropertyType.GetGenericArguments()[0];
                            PropertyInfo keyProperty = tempType.GetProperties()[0];
                            // A null tenderee list has nothing to require, so the property is
                            // skipped.
                            if (property.GetValue(modelTenderee, null) == null) continue;
                            // Each tenderee entry is compared recursively with the first tender
                            // entry that has the same key; an entry with no partner adds one
                            // "missing" message labelled with the list's description.
                            foreach (dynamic sub in (IEnumerable)property.GetValue(modelTenderee, null))
                            {
                                bool isFind = false;
                                foreach (dynamic obj in (IEnumerable)property.GetValue(modelTender, null) ?? new object[0])
                                {
                                    if (keyProperty.GetValue(sub, null) == keyProperty.GetValue(obj, null))
                                    {
                                        isFind = true;
                                        lstReturn.AddRange(CheckItem(sub, obj));
                                        break;
                                    }
                                }
                                if (!isFind)
                                {
                                    lstReturn.Add(attrDescription + ",该项缺失");
                                }
                            }
                        }
                        //某一个对象
                        else
                        {
                            // A single nested object is compared only when both sides are
                            // non-null; a null on either side adds no message.
                            object tenderee = property.GetValue(modelTenderee, null);
                            object tender = property.GetValue(modelTender, null);
                            if (tenderee != null && tender != null)
                                lstReturn.AddRange(CheckItem(tenderee, tender));
                        }
                    }
                    else
                    {
                        // Presence is tested by comparing PropertyInfo objects, so when both
                        // models share one type every property is found.
                        lstReturn.Add(attrDescription + ",字段缺失");
                    }
                }
                catch (Exception)
                {
                }

            }
            return lstReturn;
        }

        #endregion

        #region 投标文件价格文件检查

        /// <summary>
        /// 从Tenderinfo复杂对象过滤出所有类型为T的对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="parentModel"></param>
        /// <returns></returns>
        public static List<T> GetItemList<T>(object parentModel)
        {
            // Collects every object whose type is exactly T, reached through the parent's
            // non-scalar properties, walking lists and nested objects depth first; a matching
            // object is added before anything found inside it. Objects of a type derived from T do
            // not match because types are compared for equality.
            List<T> lstItem = new List<T>();
            if (parentModel == null) return lstItem;
            Type t_model = parentModel.GetType();
            PropertyInfo[] properties_model = t_model.GetProperties();
            foreach (PropertyInfo p in properties_model)
            {
                Type p_type = p.PropertyType;
                // Nullable properties are unwrapped so that int? and similar types are treated as
                // scalars and skipped.
                if (Nullable.GetUnderlyingType(p.PropertyType) != null)
                {
                    p_type = Nullable.GetUnderlyingType(p.PropertyType);
                }
                //值类型
                if (p_type.IsValueType || p_type.FullName == "System.String")
                {
                    continue;
                }
                //泛型
                else if (p.PropertyType.IsGenericType || p.PropertyType.IsArray)
                {
                    // For a list the element type is taken from its first generic argument; every
                    // member is added when that type is T and is then searched for deeper T
                    // objects.
                    Type listMemberType = p_type.GetGenericArguments()[0];
                    foreach (var listMemberModel in (IEnumerable)p.GetValue(parentModel, null))
                    {
                        if (listMemberType == typeof(T))
                        {
                            lstItem.Add((dynamic)listMemberModel);
                        }
                        lstItem.AddRange(GetItemList<T>(listMemberModel));
                    }
                }
                else //类
                {
                    //添加自己
                    var value = p.GetValue(parentModel, null);
                    // A non-null nested object is added when its property type is T and is always
                    // searched further.
                    if (p_type == typeof(T) && value != null)
                        lstItem.Add((dynamic)value);
                    //添加属性成员
                    if (value != null)
                        lstItem.AddRange(GetItemList<T>(value));
                }

            }
            return lstItem;
        }

        /// <summary>
        /// 检查从Tenderinfo中获取的列表项的正确性
        /// </summary>
        /// <param name="jobList"></param>
        /// <returns></returns>
        public static List<CommitResult> CheckLawfee(JobList jobList)
        {
            // Rows whose CostKind is "0" form the total row; every other row must equal CostBase ×
            // CostRate rounded to 2 places away from zero. For example, base 10000 and rate 0.035
            // give 350.00, so a bid Total of 349.99 yields a row with Difference -0.01.
            var lst = new List<CommitResult>();
            if (jobList.LawfeeTable != null && jobList.LawfeeTable.ListLawfee != null)
            {
                decimal total = 0;
                foreach (var item in jobList.LawfeeTable.ListLawfee.Where(p => p.CostKind != "0").ToList())
                {
                    decimal m = item.CostBase * item.CostRate;
                    var n = Math.Round(m, 2, MidpointRounding.AwayFromZero);
                    if (item.Total != n)
                        lst.Add(new CommitResult() { Module = "不可竞争费", Code = item.Code, Name = item.Name, Remark = "计算错误", CommitAmount = n.ToString(), TenderAmount = item.Total.ToString(), Difference = (item.Total - n).ToString() });
                    // The bid's own Totals are summed, not the recomputed ones, so the total row
                    // is checked against what the bid shows and one wrong row is not also reported
                    // as a total error.
                    total += item.Total;
                }
                var last = jobList.LawfeeTable.ListLawfee.Where(p => p.CostKind == "0").FirstOrDefault();
                // The total row is the first row with CostKind "0".
                if (last != null && total != last.Total)
                {
                    // Difference is the bid figure minus the recomputed figure, so a negative
                    // value means the bid is lower.
                    lst.Add(new CommitResult() { Module = "不可竞争费", Code = last.Code, Name = last.Name, Remark = "总价计算错误", CommitAmount = total.ToString(), TenderAmount = last.Total.ToString(), Difference = (last.Total - total).ToString() });
                }
            }
            return lst;
        }
        /// <summary>
        /// Applies the same per-row rule as CheckLawfee, CostBase × CostRate rounded to 2 places
        /// away from zero, to every tax row and reports OrdCode as the code; the tax table has no
        /// total row to test.
        /// </summary>
        public static List<CommitResult> CheckTax(JobList jobList)
        {
            var lst = new List<CommitResult>();
            if (jobList.TaxTable != null && jobList.TaxTable.ListTax != null)
            {
                decimal total = 0;
                foreach (var item in jobList.TaxTable.ListTax)
                {
                    decimal m = item.CostBase * item.CostRate;
                    var n = Math.Round(m, 2, MidpointRounding.AwayFromZero);
                    if (item.Total != n)
                        lst.Add(new CommitResult() { Module = "税金", Code = item.OrdCode, Name = item.Name, Remark = "计算错误", CommitAmount = n.ToString(), TenderAmount = item.Total.ToString(), Difference = (item.Total - n).ToString() });
                    total += item.Total;
                }
            }
            return lst;
        }
        /// <summary>
        /// Counts the digits after the decimal point in the value's string form and returns 2 when
        /// there is none. Decimal keeps trailing zeros, so 123.450 gives 3 and 123 gives 2. The
        /// check methods round recomputed amounts to this count, so each figure is compared at the
        /// precision the bid itself wrote.
        /// </summary>
        public static int GetDigits(this decimal strNumber)
        {
            if (strNumber.ToString().Contains("."))
            {
                var array = strNumber.ToString().Split('.');
                return array[array.Count() - 1].Length;
            }
            return 2;
        }

        /// <summary>
        /// 检查从Tenderinfo中获取的列表项的正确性
        /// </summary>
        /// <param name="jobList"></param>
        /// <param name="bidderName"></param>
        /// <returns></returns>
        public static List<CommitResult> CheckBQItem(JobList jobList, string bidderName)
        {
            // For every bill item under every title, Addup must equal Quantity × Rate rounded to
            // Addup's own digits. For example, quantity 12.5 at rate 3.37 gives 42.125: an Addup
            // written as 42.13 rounds the product to 42.13 and passes, while 42.12 is reported
            // with Difference -0.01. Each norm row under the item then gets the same test against
            // its Total.
            var lst = new List<CommitResult>();
            decimal total = 0;
            foreach (var title in jobList.BQTable.BQTitle)
            {
                foreach (var item in title.lstItem)
                {
                    var digits = item.Addup.GetDigits();
                    var total1 = Math.Round(item.Quantity * item.Rate, digits, MidpointRounding.AwayFromZero);
                    if (item.Addup != total1)
                    {
                        lst.Add(new CommitResult() { Bidder = bidderName, JobName = jobList.Name, Module = "分部分项", Code = item.Code, Name = item.Name, Remark = "计算错误", CommitAmount = total1.ToString(), TenderAmount = item.Addup.ToString(), Difference = (item.Addup - total1).ToString() });
                    }
                    total += item.Addup;
                    // Items without norm rows skip the inner loop; NormTable itself must be
                    // non-null.
                    if (item.NormTable.BQNormItemList.Count == 0) continue;
                    foreach (var n in item.NormTable.BQNormItemList)
                    {
                        digits = n.Total.GetDigits();
                        var total2 = Math.Round(n.Quantity * n.Rate, digits, MidpointRounding.AwayFromZero);
                        if (n.Total != total2)
                        {
                            lst.Add(new CommitResult() { Bidder = bidderName, JobName = jobList.Name, Module = "定额子目", Code = n.Code, Name = n.Name, Remark = "计算错误", CommitAmount = total2.ToString(), TenderAmount = n.Total.ToString(), Difference = (n.Total - total2).ToString() });
                        }
                    }
                }
            }

            return lst;
        }
        /// <summary>
        /// 检查清单总价
        /// </summary>
        /// <param name="jobList"></param>
        /// <param name="bidderName"></param>
        /// <returns></returns>
        public static List<CommitResult> CheckSummary(JobList jobList, string bidderName)
        {
            // First, the summary row of CostKind 6 must equal the sum of rows of kinds 1 to 5.
            // Then each of kinds 1 to 5 is checked against its source: 1 against every BQItem in
            // the JobList, 2 against measure totals, 3 against the non-total fee rows, 4 against
            // the other-table titles, and 5 against the tax rows.
            List<CommitResult> lstReturn = new List<CommitResult>();
            decimal total = jobList.SummaryTable.ListSummary.Where(a => a.CostKind == 1 || a.CostKind == 2 || a.CostKind == 3 || a.CostKind == 4 || a.CostKind == 5).Select(a => a.Total).Sum();
            var Last = jobList.SummaryTable.ListSummary.Where(a => a.CostKind == 6).FirstOrDefault();
            // When there is no kind-6 row the first check is skipped.
            if (Last != null && Last.Total != total)
            {
                lstReturn.Add(new CommitResult() { Bidder = bidderName, JobName = jobList.Name, Module = "工程总价", Code = Last.CostKind.ToString(), Name = Last.Name, Remark = "合计计算错误", CommitAmount = total.ToString(), TenderAmount = Last.Total.ToString(), Difference = (Last.Total - total).ToString() });
            }
            // GetItemList walks the whole JobList, so BQItems held anywhere in it, not only in
            // BQTable, count towards kind 1.
            List<BQItem> lstBQItem = GetItemList<BQItem>(jobList);
            if (lstBQItem != null && lstBQItem.Count > 0)
                total = lstBQItem.Sum(p => p.Addup);
            else
                total = 0;
            // Each summary row is read with FirstOrDefault and used directly, so the summary must
            // contain rows of kinds 1 to 5.
            var extraLast = jobList.SummaryTable.ListSummary.Where(a => a.CostKind == 1).FirstOrDefault();
            if (extraLast.Total != total)
            {
                // In these per-kind rows CommitAmount holds the summary row's figure and
                // TenderAmount the sum from the table, and Difference is that sum minus the
                // summary figure.
                lstReturn.Add(new CommitResult() { Bidder = bidderName, JobName = jobList.Name, Module = "分部分项合计", Code = extraLast.CostKind.ToString(), Name = extraLast.Name, Remark = "合计计算错误", CommitAmount = extraLast.Total.ToString(), TenderAmount = total.ToString(), Difference = (total - extraLast.Total).ToString() });
            }
            total = jobList.MeasureTable.MeasureItem.Select(a => a.Total).Sum();
            extraLast = jobList.SummaryTable.ListSummary.Where(a => a.CostKind == 2).FirstOrDefault();
            if (extraLast.Total != total)
            {
                lstReturn.Add(new CommitResult() { Bidder = bidderName, JobName = jobList.Name, Module = "措施项目费用", Code = extraLast.CostKind.ToString(), Name = extraLast.Name, Remark = "合计计算错误", CommitAmount = extraLast.Total.ToString(), TenderAmount = total.ToString(), Difference = (total - extraLast.Total).ToString() });
            }
            total = jobList.OtherTable.ListTitle.Select(a => a.Total).Sum();
            extraLast = jobList.SummaryTable.ListSummary.Where(a => a.CostKind == 4).FirstOrDefault();
            if (extraLast.Total != total)
            {
                lstReturn.Add(new CommitResult() { Bidder = bidderName, JobName = jobList.Name, Module = "其他项目费用", Code = extraLast.CostKind.ToString(), Name = extraLast.Name, Remark = "合计计算错误", CommitAmount = extraLast.Total.ToString(), TenderAmount = total.ToString(), Difference = (total - extraLast.Total).ToString() });
            }
            // The same filter as in CheckLawfee leaves out the CostKind "0" total row.
            total = jobList.LawfeeTable.ListLawfee.Where(p => p.CostKind != "0").ToList().Select(b => b.Total).Sum();
            extraLast = jobList.SummaryTable.ListSummary.Where(a => a.CostKind == 3).FirstOrDefault();
            if (extraLast.Total != total)
            {
                lstReturn.Add(new CommitResult() { Bidder = bidderName, JobName = jobList.Name, Module = "不可竞争费", Code = extraLast.CostKind.ToString(), Name = extraLast.Name, Remark = "合计计算错误", CommitAmount = extraLast.Total.ToString(), TenderAmount = total.ToString(), Difference = (total - extraLast.Total).ToString() });
            }
            total = jobList.TaxTable.ListTax.Select(b => b.Total).Sum();
            extraLast = jobList.SummaryTable.ListSummary.Where(a => a.CostKind == 5).FirstOrDefault();
            if (extraLast.Total != total)
            {
                lstReturn.Add(new CommitResult() { Bidder = bidderName, JobName = jobList.Name, Module = "税金", Code = extraLast.CostKind.ToString(), Name = extraLast.Name, Remark = "合计计算错误", CommitAmount = extraLast.Total.ToString(), TenderAmount = total.ToString(), Difference = (total - extraLast.Total).ToString() });
            }
            return lstReturn;
        }
        /// <summary>
        /// 检查清单待摊分析
        /// </summary>
        /// <param name="jobList"></param>
        /// <param name="bidderName"></param>
        /// <returns></returns>
        public static List<CommitResult> CheckResource(JobList jobList, string bidderName)
        {
            // Each resource item's Addup must equal Quantity × MarketRate rounded to Addup's own
            // digits; Addup and Quantity are nullable and must both have values.
            List<CommitResult> lstReturn = new List<CommitResult>();

            foreach (var item in jobList.Resource.ListItem)
            {
                var digits = (item.Addup.Value).GetDigits();
                var commitAddUp = Math.Round(item.Quantity.Value * item.MarketRate, digits, MidpointRounding.AwayFromZero);
                if (item.Addup != commitAddUp)
                {
                    lstReturn.Add(new CommitResult() { Bidder = bidderName, JobName = jobList.Name, Module = "资源", Code = item.Code, Name = item.Name, Remark = "计算错误", CommitAmount = commitAddUp.ToString(), TenderAmount = item.Addup.ToString(), Difference = (item.Addup - commitAddUp).ToString() });
                }
            }
            return lstReturn;
        }
        /// <summary>
        /// Each measure item's Total must equal BaseAmount × CostRate rounded to Total's own
        /// digits; BaseAmount and CostRate are nullable and must have values.
        /// </summary>
        public static List<CommitResult> CheckMeasure(JobList jobList, string bidderName)
        {
            var lstReturn = new List<CommitResult>();
            decimal total = 0;
            foreach (var item in jobList.MeasureTable.MeasureItem)
            {
                var digits = item.Total.GetDigits();
                var commitTotal = Math.Round(item.BaseAmount.Value * item.CostRate.Value, digits, MidpointRounding.AwayFromZero);
                if (item.Total != commitTotal)
                {
                    lstReturn.Add(new CommitResult() { Bidder = bidderName, JobName = jobList.Name, Module = "措施项目", Code = item.OrdCode, Name = item.Name, Remark = "计算错误", CommitAmount = commitTotal.ToString(), TenderAmount = item.Total.ToString(), Difference = (item.Total - commitTotal).ToString() });
                }
                total += item.Total;
            }
            return lstReturn;
        }
        /// <summary>
        /// Sums the Total of every OtherItem found anywhere under the JobList and compares it with
        /// the kind-4 summary row; with no OtherItem, or no kind-4 row, nothing is reported.
        /// </summary>
        public static List<CommitResult> CheckOther(JobList jobList, string bidderName)
        {
            List<CommitResult> lstReturn = new List<CommitResult>();
            List<OtherItem> lstItem = GetItemList<OtherItem>(jobList);
            if (lstItem.Count == 0) return lstReturn;
            decimal total = lstItem.Select(a => a.Total).Sum();
            var Last = jobList.SummaryTable.ListSummary.Where(a => a.CostKind == 4).FirstOrDefault();
            if (Last != null && Last.Total != total)
            {
                lstReturn.Add(new CommitResult() { Bidder = bidderName, JobName = jobList.Name, Module = "其他项目", Code = Last.CostKind.ToString(), Name = Last.Name, Remark = "合计计算错误", CommitAmount = total.ToString(), TenderAmount = Last.Total.ToString(), Difference = (Last.Total - total).ToString() });
            }
            return lstReturn;
        }
        /// <summary>
        /// 需评审材料检查
        /// </summary>
        /// <param name="jobList"></param>
        /// <returns></returns>
        public static List<CommitResult> CheckExamMaterial(JobList jobList)
        {
            // Each material's Addup must equal Quantity × Rate rounded to Addup's digits; a null
            // ExamMaterial gives an empty list, and rows carry no bidder or job name.
            List<CommitResult> lstReturn = new List<CommitResult>();
            if (jobList.ExamMaterial != null)
            {
                foreach (var item in jobList.ExamMaterial.ListItem)
                {
                    var digits = (item.Addup.Value).GetDigits();
                    var commitAddUp = Math.Round(item.Quantity.Value * item.Rate.Value, digits, MidpointRounding.AwayFromZero);
                    if (item.Addup != commitAddUp)
                    {
                        lstReturn.Add(new CommitResult() { Module = "需评审材料", Code = item.OrdCode, Name = item.Name, Remark = "计算错误", CommitAmount = commitAddUp.ToString(), TenderAmount = item.Addup.ToString(), Difference = (item.Addup - commitAddUp).ToString() });
                    }
                }
            }
            return lstReturn;
        }
        #endregion

        #region 投标文件修改定位
        /// <summary>
        /// 检查清单取费表
        /// </summary>
        /// <param name="jobList"></param>
        /// <returns></returns>
        public static List<TenderInfoClear.ViewModel.AH.LawfeeItem> GetErrorLawfee(JobList jobList)
        {
            // Runs the fee checks but sets Remark on the failing rows themselves and returns those
            // same instances, so the caller's JobList carries the marks. Unlike CheckLawfee,
            // rounding uses each Total's own digits instead of a fixed 2: a Total written as 350.5
            // is compared with the product rounded to 1 place.
            var lstLaw = new List<TenderInfoClear.ViewModel.AH.LawfeeItem>();
            if (jobList.LawfeeTable != null && jobList.LawfeeTable.ListLawfee != null)
            {
                decimal total = 0;
                foreach (var item in jobList.LawfeeTable.ListLawfee.Where(p => p.CostKind != "0").ToList())
                {
                    var digits = item.Total.GetDigits();
                    if (item.Total != Math.Round(item.CostBase * item.CostRate, digits, MidpointRounding.AwayFromZero))
                    {
                        item.Remark = "计算错误";
                        lstLaw.Add(item);
                    }
                    // As in CheckLawfee, the bid's own Totals are summed for the total-row test.
                    total += item.Total;
                }
                var last = jobList.LawfeeTable.ListLawfee.Where(p => p.CostKind == "0").FirstOrDefault();
                if (last != null && total != last.Total)
                {
                    last.Remark = "取费合计计算错误";
                    lstLaw.Add(last);
                }
            }
            return lstLaw;
        }

        /// <summary>
        /// 检查清单综合税金表
        /// </summary>
        /// <param name="jobList"></param>
        /// <returns></returns>
        public static List<TenderInfoClear.ViewModel.AH.TaxItem> GetErrorTax(JobList jobList)
        {
            // Marks tax rows whose Total differs from CostBase × CostRate rounded to Total's own
            // digits.
            var lstLaw = new List<TenderInfoClear.ViewModel.AH.TaxItem>();
            if (jobList.TaxTable != null && jobList.TaxTable.ListTax != null)
            {
                foreach (var item in jobList.TaxTable.ListTax)
                {
                    var digits = item.Total.GetDigits();
                    if (item.Total != Math.Round(item.CostBase * item.CostRate, digits, MidpointRounding.AwayFromZero))
                    {
                        item.Remark = "计算错误";
                        lstLaw.Add(item);
                    }
                }
            }
            return lstLaw;
        }
        /// <summary>
        /// 检查清单分部分项
        /// </summary>
        /// <param name="jobList"></param>
        /// <returns></returns>
        public static List<TenderInfoClear.ViewModel.AH.BQItem> GetErrorBQItem(JobList jobList)
        {
            // The first test matches CheckBQItem, but norm rows are not recomputed: instead the
            // item's Addup must equal the sum of its norm Totals. For example, Addup 100 with norm
            // totals 60 and 39.99 sums to 99.99 and gets "合计计算错误". An item failing both tests is
            // added twice and keeps the second Remark.
            var lstBQItem = new List<TenderInfoClear.ViewModel.AH.BQItem>();
            decimal total = 0;
            foreach (var title in jobList.BQTable.BQTitle)
            {
                foreach (var item in title.lstItem)
                {
                    var digits = item.Addup.GetDigits();
                    if (item.Addup != Math.Round(item.Quantity * item.Rate, digits, MidpointRounding.AwayFromZero))
                    {
                        item.Remark = "计算错误";
                        lstBQItem.Add(item);
                    }
                    total += item.Addup;
                    if (item.NormTable.BQNormItemList.Count == 0) continue;
                    decimal normTotal = 0;
                    foreach (var n in item.NormTable.BQNormItemList)
                    {
                        normTotal += n.Total;
                    }
                    if (item.Addup != normTotal)
                    {
                        item.Remark = "合计计算错误";
                        lstBQItem.Add(item);
                    }
                }
            }

            return lstBQItem;
        }
        /// <summary>
        /// 检查清单总价
        /// </summary>
        /// <param name="jobList"></param>
        /// <returns></returns>
        public static List<SummaryItem> GetErrorSummary(JobList jobList)
        {
            // As in CheckSummary, the kind-6 row is the total row and must equal the sum of rows
            // of kinds 1 to 5.
            List<SummaryItem> lstReturn = new List<SummaryItem>();
            decimal total = jobList.SummaryTable.ListSummary.Where(a => a.CostKind == 1 || a.CostKind == 2 || a.CostKind == 3 || a.CostKind == 4 || a.CostKind == 5).Select(a => a.Total).Sum();
            var Last = jobList.SummaryTable.ListSummary.Where(a => a.CostKind == 6).FirstOrDefault();
            if (Last != null && Last.Total != total)
            {
                Last.Remark = "合计计算错误";
                lstReturn.Add(Last);
            }
            return lstReturn;
        }
        /// <summary>
        /// 检查清单待摊分析
        /// </summary>
        /// <param name="jobList"></param>
        /// <returns></returns>
        public static List<ResourceItem> GetErrorResource(JobList jobList)
        {
            // Marks resource items whose Addup differs from Quantity × MarketRate rounded to
            // Addup's digits.
            List<ResourceItem> lstReturn = new List<ResourceItem>();
            foreach (var item in jobList.Resource.ListItem)
            {
                var digits = (item.Addup.Value).GetDigits();
                var commitAddUp = Math.Round(item.Quantity.Value * item.MarketRate, digits, MidpointRounding.AwayFromZero);
                if (item.Addup != commitAddUp)
                {
                    item.Remark = "计算错误";
                    lstReturn.Add(item);
                }
            }
            return lstReturn;
        }

        /// <summary>
        /// 检查清单措施项目
        /// </summary>
        /// <param name="jobList"></param>
        /// <returns></returns>
        public static List<TenderInfoClear.ViewModel.AH.MeasureItem> GetErrorMeasure1(JobList jobList)
        {
            // Marks measure items whose Total differs from BaseAmount × CostRate rounded to
            // Total's digits.
            var lstMeasure = new List<TenderInfoClear.ViewModel.AH.MeasureItem>();
            foreach (var item in jobList.MeasureTable.MeasureItem)
            {
                var digits = (item.Total).GetDigits();
                var tempTotal = Math.Round(item.BaseAmount.Value * item.CostRate.Value, digits, MidpointRounding.AwayFromZero);
                if (item.Total != tempTotal)
                {
                    item.Remark = "计算错误";
                    lstMeasure.Add(item);
                }
            }
            return lstMeasure;
        }
        /// <summary>
        /// 检查清单其他项目
        /// </summary>
        /// <param name="jobList"></param>
        /// <returns></returns>
        public static List<SummaryItem> GetErrorOther(JobList jobList)
        {
            // Marks the kind-4 summary row when it differs from the sum of every OtherItem in the
            // JobList; the row is returned as a SummaryItem, not as the other items.
            List<SummaryItem> lstReturn = new List<SummaryItem>();
            List<OtherItem> lstItem = GetItemList<OtherItem>(jobList);
            if (lstItem.Count == 0) return lstReturn;
            decimal total = lstItem.Select(a => a.Total).Sum();
            var Last = jobList.SummaryTable.ListSummary.Where(a => a.CostKind == 4).FirstOrDefault();
            if (Last != null && Last.Total != total)
            {
                Last.Remark = "计算错误";
                lstReturn.Add(Last);
            }
            return lstReturn;
        }
        /// <summary>
        /// 日工程量检查
        /// </summary>
        /// <param name="jobList"></param>
        /// <returns></returns>
        public static List<string> GetErrorDayWork(JobList jobList)
        {
            List<string> lstReturn = new List<string>();
            return lstReturn;
        }

        /// <summary>
        /// 需评审材料检查
        /// </summary>
        /// <param name="jobList"></param>
        /// <returns></returns>
        public static List<ExamMaterialItem> GetErrorExamMaterial(JobList jobList)
        {
            // ExamMaterial must be non-null here, since it is used without the check
            // CheckExamMaterial makes.
            List<ExamMaterialItem> lstMaterial = new List<ExamMaterialItem>();
            foreach (var item in jobList.ExamMaterial.ListItem)
            {
                var digits = (item.Addup.Value).GetDigits();
                var commitAddUp = Math.Round(item.Quantity.Value * item.Rate.Value, digits, MidpointRounding.AwayFromZero);
                if (item.Addup != commitAddUp)
                {
                    item.Remark = "计算错误";
                    lstMaterial.Add(item);
                }
            }
            return lstMaterial;
        }
        #endregion

        #region Model XML交互
        /// <summary>
        /// 由对象序列化为XML
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool SaveToXML(string fileName, object obj)
        {
            // Creates the folder, taken as the text before the last backslash, when it is missing,
            // then serializes obj with XmlSerializer for its runtime type. Returns true on success
            // and false on any failure, including a name with no backslash.
            FileStream fs = null;
            try
            {
                var directory = fileName.Substring(0, fileName.LastIndexOf("\\"));
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                XmlSerializer serializer = new XmlSerializer(obj.GetType());
                // FileMode.Create overwrites an existing file, and FileShare.ReadWrite lets other
                // handles open it during the write.
                fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                serializer.Serialize(fs, obj);
                return true;
            }
            catch (Exception)
            {
                if (fs != null)
                {
                    fs.Close();
                }
                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// 从对象获得XML字符串
        /// </summary>
        /// <param name="type"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string SaveToXMLString(Type type, object obj)
        {
            // Serializes obj as the given type into memory and reads the bytes back as UTF-8 text;
            // any failure, including one the serializer raises, gives an empty string.
            FileStream fs = null;
            try
            {
                var stream = new MemoryStream();
                XmlSerializer serializer = new XmlSerializer(type);
                try
                {
                    serializer.Serialize(stream, obj);
                }
                catch (InvalidOperationException)
                {
                    throw;
                }
                // The stream is rewound so the reader starts at the first serialized byte.
                stream.Position = 0;
                StreamReader read = new StreamReader(stream, System.Text.Encoding.UTF8);
                string strXmlReturn = read.ReadToEnd();
                read.Dispose();
                stream.Dispose();
                return strXmlReturn;
            }
            catch (Exception)
            {
                if (fs != null)
                {
                    fs.Close();
                }
                return "";
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// 由XML文件反序列化为对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static T LoadFromXml<T>(string fileName) where T : class
        {
            // Returns null when the file does not exist, when deserialization fails, or when the
            // root object is not a T.
            FileStream fs = null;
            try
            {
                if (File.Exists(fileName))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                    fs.Position = 0;
                    return serializer.Deserialize(fs) as T;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Flush();
                    fs.Close();
                }
            }
        }
        /// <summary>
        /// 从XML字符串获得对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static T LoadFromXmlStr<T>(string xml) where T : class
        {
            // Null or empty text gives null; otherwise the text is encoded to UTF-8 bytes and
            // deserialized, and any failure or a root that is not a T also gives null.
            FileStream fs = null;
            try
            {
                if (xml.Count() > 0)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    var bytes = Encoding.UTF8.GetBytes(xml);
                    var ms = new MemoryStream(bytes);

                    return serializer.Deserialize(ms) as T;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
        #endregion
    }
}
