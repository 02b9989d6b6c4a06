/*
 * Reads marker attributes placed on enum members through reflection, so documentation and help
 * settings are declared on the enums themselves. Each lookup turns an enum value into its member
 * name, finds that member and reads the attribute from it. If the name has no member or reflection
 * throws, it falls back to a default: null, false or the plain name. The blogger-id collection
 * runs the listed enum types through EnumExtensions and feeds every value into GetBloggerInfo. The
 * help-topic lookup runs the other way, from an id back to a DrameVoHelpTopic member, and no
 * method keeps state between calls.
 */
using System.Reflection;
using DrameVo.Data.Attributes;
using DrameVo.Data.Enums.DocsApp;

namespace DrameVo.Data.Extensions
{
    public static class HelpExtensions
    {
        /// <summary>
        /// Returns null if no attribute found
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumValue"></param>
        /// <returns></returns>
        public static BloggerInfoAttribute GetBloggerInfo<T>(T enumValue)
            where T : Enum
        {

            try
            {
                // Indexing [0] instead of FirstOrDefault means a value with no named member throws
                // here and ends in the catch's null; (T)99 stringifies to "99", and a combined
                // flags value to "A, B". Inherited attributes are not searched.
                var attribute = (BloggerInfoAttribute?)typeof(T).GetMember(enumValue.ToString())[0]!
                    .GetCustomAttributes(typeof(BloggerInfoAttribute), false).FirstOrDefault();

                return attribute != null ? attribute : null;
            }
            catch (Exception ex)
            {
                // Any reflection failure is reported the same way as a missing attribute, so
                // callers cannot tell the two apart.
                return null;
            }

        }


        /// <summary>
        /// This method returns a HashSet because it will be used to populate db and to lookup all existing ids for the upserts.
        /// No need for ordering and duplicates have to be removed.
        /// </summary>
        /// <returns></returns>
        public static HashSet<string?> GetBloggerPageIdsHashsetToPopulateDatabase()
        {
            // Entries are nullable because each enum value without a BloggerInfoAttribute
            // contributes a null; these are filtered out below.
            var blogInfos = new List<BloggerInfoAttribute?>();

            // Each AddRange appends one enum type's values after EnumExtensions' filtering; order
            // between types does not matter because the result is a set. An enum type not listed
            // here never contributes ids, whatever attributes its members carry.
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DrameVoGeneral>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsAppMainMenuItem>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel1Admin>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel2Admin>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel3Admin>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel1AlertMagic>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel2AlertMagic>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel3AlertMagic>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel1Advanced>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel2Advanced>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel3Advanced>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel1ConnectMagic>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel1DataMagic>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel2DataMagic>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel3DataMagic>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel1Legal>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel2Legal>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel3Legal>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel1MonitorMagic>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel2MonitorMagic>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel1Navigation>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel2Navigation>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel3Navigation>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel1NCalc101>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel1OpsDashboard>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel1ProMagic>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel1ReportMagic>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel2ReportMagic>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DocsTreeLevel3ReportMagic>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DrameVoHelpTopic>().Select(theEnum => GetBloggerInfo(theEnum)));
            blogInfos.AddRange(EnumExtensions.AllValuesExceptExcludedOrDeprecatedUnknown<DrameVoHomeTopic>().Select(theEnum => GetBloggerInfo(theEnum)));

            HashSet<string?> idsHashset = new();

            // Only page-type attributes survive. Id itself is not checked, so attributes with a
            // null Id leave one null entry in the set. Duplicates are found with default string
            // equality, which is case-sensitive: "Abc" and "abc" are both kept.
            var allNonNullAndNonDuplicatedIds = blogInfos.Where(info => info != null && info.BloggerType == BloggerType.Page).Select(info => info!.Id).Distinct();

            foreach (var id in allNonNullAndNonDuplicatedIds)
            {
                idsHashset.Add(id);
            }

            return idsHashset;
        }


        /// <summary>
        /// Handles enums with [Docs page url segment attribute]
        /// </summary>
        /// <param name="enumValue"></param>
        /// <returns></returns>
        public static string GetDocsAppPath(this Enum enumValue)
        {
            try
            {
                // FirstOrDefault leaves member null for a value with no named member, so the
                // attribute is null too and the plain ToString text is returned instead of
                // throwing.
                var member = enumValue.GetType().GetMember(enumValue.ToString()).FirstOrDefault();
                var attribute = member?.GetCustomAttribute<DocsPathSegmentAttribute>();

                // For example, a member named Overview without DocsPathSegmentAttribute yields
                // "Overview"; with the attribute it yields that attribute's SegmentPath as is.
                return attribute != null ? attribute.SegmentPath : enumValue.ToString();

            }
            catch (Exception ex)
            {
                // GetCustomAttribute throws AmbiguousMatchException when a member carries the
                // attribute more than once; that case also falls back to the name.
                return enumValue.ToString();
            }
        }


        /// <summary>
        /// Maps an id back to a DrameVoHelpTopic member. Members carrying BloggerInfoAttribute
        /// match only on its Id, and members without it match only on their own name, both with
        /// case-sensitive equality. The first match in GetFields order wins, and the result is that
        /// enum value's ToString text, or null when nothing matches.
        /// </summary>
        public static string? GetHelpTopicUrlFromBloggerPostId(string postId)
        {
            // Get the type of the enum class
            Type helpTopicEnumClassType = typeof(DrameVoHelpTopic);

            // Check if the provided type is an 'enum' type
            if (!helpTopicEnumClassType.IsEnum)
            {
                // Fails fast if DrameVoHelpTopic is not an enum type, since the walk below treats
                // its public fields as the enum members.
                throw new InvalidOperationException();
            }

            // GetFields with no binding flags returns public static and instance fields, so for an
            // enum this is every member plus the underlying value__ field.
            var helpTopics = helpTopicEnumClassType.GetFields();

            foreach (var helpTopic in helpTopics)
            {
                // A member with the attribute is never matched by its name, even when the
                // attribute's Id differs from postId.
                if (Attribute.GetCustomAttribute(helpTopic, typeof(BloggerInfoAttribute)) is BloggerInfoAttribute bloggerInfoAttribute)
                {
                    if (bloggerInfoAttribute.Id == postId)
                    {
                        // GetValue(null) reads the static member's boxed enum value; its ToString
                        // gives the member name, or another name when two members share the same
                        // number.
                        return helpTopic.GetValue(null)?.ToString();
                    }
                }
                else
                {
                    //It means that this helptopic message is meant to have mapping based on its enum name, not from the field value
                    if(helpTopic.Name == postId)
                    {
                        return helpTopic.GetValue(null)?.ToString();
                    }
                }

            }

            // Reached when no attribute Id and no unattributed member name equals postId.
            return null;
        }

        /// <summary>
        /// Returns false if no attribute found
        /// </summary>
        /// <param name="helpTopic"></param>
        /// <returns></returns>
        public static bool IsDeprecated(this DrameVoHelpTopic helpTopic)
        {
            try
            {
                // An undefined value such as (DrameVoHelpTopic)999 has the name "999", so
                // GetMember returns an empty array and the method falls through to false.
                var memberInfo = typeof(DrameVoHelpTopic).GetMember(helpTopic.ToString());
                if (memberInfo is not null && memberInfo.Any())
                {
                    var attribute = (DeprecatedHelpTopicAttribute?)memberInfo.FirstOrDefault()?
                    .GetCustomAttributes(typeof(DeprecatedHelpTopicAttribute), false).FirstOrDefault();
                    if (attribute is not null)
                    {
                        // The attribute's own IsDeprecated flag decides, so a member marked with
                        // the attribute but carrying false counts as not deprecated.
                        return attribute.IsDeprecated;
                    }
                }

            }
            catch (Exception ex)
            {
                // Reflection errors count as not deprecated.
                return false;
            }

            return false;
        }


        /// <summary>
        /// Returns false if no attribute found
        /// </summary>
        /// <param name="enumValue"></param>
        /// <returns></returns>
        public static bool IsForSuperAdminsOnly(this Enum enumValue)
        {
            try
            {
                // Works on any enum type through the boxed Enum; an unnamed value gives a null
                // member and so false.
                var memberInfo = enumValue.GetType().GetMember(enumValue.ToString()).FirstOrDefault();
                var attribute = memberInfo?.GetCustomAttribute<SuperAdminOnlyHelpAttribute>();

                // Only the attribute's presence matters; none of its properties are read.
                return attribute != null;

            }
            catch (Exception ex)
            {
                // This includes AmbiguousMatchException from a member carrying the attribute more
                // than once, which then reads as not super-admin-only.
                return false;
            }
        }
    }
}
