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
        /// All adult sets in a resource are joined into one sequence before pairing, so their order
        /// decides which toddler instance each adult key gets.
        /// </summary>
        private static Dictionary<ulong, ulong> GetToddlerMap(AgeGenderMapResource[] humanSliderMaps)
        {
            Dictionary<ulong, ulong> map = new();


            foreach (var res in humanSliderMaps)
            {
                var adults = res.Sets.Where(x => x.AgeGenderFlags.Adult);
                var toddler = res.Sets.FirstOrDefault(x => x.AgeGenderFlags.Toddler);

                foreach (var pair in adults.SelectMany(x => x.Instances).Zip(toddler.Instances, (a, b) => Tuple.Create(a, b)))
                {
                    // Adult entries holding ulong.MaxValue still take up a position but are never
                    // mapped, which keeps the next pairs aligned.
                    if (pair.Item1.Instance != ulong.MaxValue)
                        map[pair.Item1.Instance] = pair.Item2.Instance;
                }
            }

            return map;
        }
    }
}
