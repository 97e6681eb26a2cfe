/*
 * Describes one product entry, stored as XML attributes, and resolves where it lives on disk.
 * GamePathIsValid checks a folder for Default.ini. ActualLocation can refresh Location through
 * TheDraneto.DefaultGamePath, but only for BG products whose stored folder is missing.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using SolneNia.Data.FileDb.Models;

namespace SolneNia.Data.FileDb
{
	public class AssetPathProduct
	{ 
		[XmlAttribute]
        public string Name { get; set; }
		
		[XmlAttribute]
        public string Location { get; set; }
		
		[XmlAttribute]
        public ProductType Type { get; set; }

        /// <summary>
        /// Accepts a folder if Default.ini exists in any of three places; for a path of C:\G it
        /// tries C:\G\Game\Bin, C:\G and C:\G\Resources.
        /// </summary>
        public bool GamePathIsValid( string path )        
        {
			        return (
						 File.Exists( Path.Combine( path, "Game", "Bin", "Default.ini" ) ) 
						 || File.Exists( Path.Combine(path, "Default.ini") ) 
						 || File.Exists( Path.Combine(path, "Resources", "Default.ini" ) )
					);
        }
		
		/// <summary>
		/// Overwrites Location only when the lookup by Name succeeds; on failure Location is left
		/// as it was and false is returned.
		/// </summary>
		public bool GetMaxisKey()
        {
            var draneto = "";

            if ( TheDraneto.DefaultGamePath( ref draneto, Name ) )
            {
                Location = draneto;
                return true;
            }

            return false;
        }
		
		/// <summary>
		/// Not serialized; reading it can change Location as a side effect, and the lookup result
		/// is ignored, so the returned folder may still not exist.
		/// </summary>
		[XmlIgnore]
		public string ActualLocation
		{
			get
			{
				if ( Type == ProductType.BG && !Directory.Exists( Location ) )
				{
					GetMaxisKey();
				}

				return Location;
			}
			set{
				Location = value;
			}
			
		}
	}
}
