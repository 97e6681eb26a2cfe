using SolneNia.Data.IO.CAS;

namespace SolneNia.Shared
{
    public static class AgeGenderMapData
    {
        public static Dictionary<ulong, ulong> GetAdultToToddlers()
        {
            return GetToddlerMap(BRADATO.Query.All<AgeGenderMapResource>().Where(x => x.Sets.Any(y => y.Species == Species.Human && y.AgeGenderFlags.Toddler)).ToArray());
        }

        /// <summary>
        /// Each adult set in a resource is paired by position with a toddler set of its gender, or
        /// else the first toddler set, so an adult key gets the toddler instance at the same index.
        /// </summary>
        private static Dictionary<ulong, ulong> GetToddlerMap(AgeGenderMapResource[] humanSliderMaps)
        {
            Dictionary<ulong, ulong> map = new();


            foreach (var res in humanSliderMaps)
            {
                var adults = res.Sets.Where(x => x.AgeGenderFlags.Adult);
                var toddler = res.Sets.FirstOrDefault(x => x.AgeGenderFlags.Toddler);

                foreach (var adult in adults)
                {
                    var sameGender = res.Sets.FirstOrDefault(x => x.AgeGenderFlags.Toddler && (x.AgeGenderFlags.Male && adult.AgeGenderFlags.Male || x.AgeGenderFlags.Female && adult.AgeGenderFlags.Female));
                    foreach (var pair in adult.Instances.Zip((sameGender ?? toddler).Instances, (a, b) => Tuple.Create(a, b)))
                    {
                        // Adult entries holding ulong.MaxValue still take up a position but are
                        // never mapped, which keeps the next pairs aligned.
                        if (pair.Item1.Instance != ulong.MaxValue)
                            map[pair.Item1.Instance] = pair.Item2.Instance;
                    }
                }
            }

            return map;
        }
    }
}
