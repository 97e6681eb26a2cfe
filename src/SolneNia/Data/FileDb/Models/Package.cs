/*
 * SQLite row for one package file of a game, holding its type, file name, priority and the owning
 * game's id.
 */
using SQLite;

namespace SolneNia.Data.FileDb.Models
{
    public class Package
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public int GameId { get; set; }
        public int Priority { get; set; }

        public PackageType Type { get; set; }
        public string Filename { get; set; }

    }
}
