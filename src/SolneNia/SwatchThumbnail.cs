/*
 * Plain data holder for one swatch: its name value, its colors and its selection flag.
 */
using System.Collections.Generic;

namespace SolneNia
{
    public class SwatchThumbnail
    {
        public ulong name { get; set; }
        public List<System.Windows.Media.Color> colors { get; set; }
        public bool selected { get; set; }

        public SwatchThumbnail()
        {

        }
    }
}
