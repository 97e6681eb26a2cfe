/*
 * Sorts a CAS part into a season category from its species, body type and tags.
 * DetermineSeasonType runs the private checks in a fixed order and returns the first match, so
 * earlier checks take precedence over later ones.
 */
namespace SolneNia.UI.Cheats.Batch
{
    using Data.IO.CAS;
    using Data.IO.Tags;
    using System;
    using System.Linq;

    /// <summary>
    /// Provides generic helper functions for applying seasonal changes to CAS items
    /// </summary>
    public class SeasonsCASTagUtility
    {
        /// <summary>
        /// Looks at the resource to determine if it _could_ fit potentially either cold or hot season.
        /// 
        /// CAS Part resources with a body type that typically suggests all-season wear will be classified as CASSeasonType.Both.
        /// 
        /// </summary>
        public CASSeasonType DetermineSeasonType(CASPartResource caspart)
        {
            // Non-human parts return None before any body type or tag is examined.
            if (caspart.Species != Species.Human)
            {
                return CASSeasonType.None;
            }
            // The body-type check comes first, so a Hair part tagged Top_Tanktop is still Both,
            // not Hot.
            if (IsAllWeather(caspart))
            {
                return CASSeasonType.Both;
            }
            // Hot is checked before Cold, so a Socks part tagged Bottom_Shorts comes out Hot.
            if (IsHotWeather(caspart))
            {
                return CASSeasonType.Hot;
            }
            if (IsColdWeather(caspart))
            {
                return CASSeasonType.Cold;
            }
            // Human parts that match none of the checks fall through to None.
            return CASSeasonType.None;
        }

        private static bool IsAllWeather(CASPartResource caspart)
        {
            return new BodyType[]
            {
                BodyType.Hair,
                BodyType.BrowRingLeft,
                BodyType.BrowRingRight,
                BodyType.LipRingLeft,
                BodyType.LipRingRight,
                BodyType.NoseRingLeft,
                BodyType.NoseRingRight,
                BodyType.RingFingerLeft,
                BodyType.RingFingerRight,
                BodyType.Glasses,
                BodyType.Necklace,
                BodyType.WristLeft,
                BodyType.WristRight,
                BodyType.Lipstick,
                BodyType.Eyeshadow,
                BodyType.Eyeliner,
                BodyType.Blush
            }.Contains(caspart.BodyType);
        }

        private static bool IsColdWeather(CASPartResource caspart)
        {
            // Cold depends on body type alone, and Socks is the only match.
            return caspart.BodyType == BodyType.Socks;
        }

        private static bool IsHotWeather(CASPartResource caspart)
        {
            // Hot depends on tags rather than body type: the bikini, swimwear, shorts, skirt,
            // short dress and tank top values are passed to HasTag.
            return caspart.HasTag(new TagValue[]
            {
                TagValue.Bottom_Bikini,
                TagValue.Top_Bikini,
                TagValue.Bottom_Swimshort,
                TagValue.Bottom_Swimwear,
                TagValue.FullBody_Swimsuit,
                TagValue.FullBody_Shortdress,
                TagValue.Bottom_Shorts,
                TagValue.Bottom_Skirt,
                TagValue.Top_Tanktop
            });
        }
    }
}
