/*
 * Loads per-body seam tables from embedded text resources and picks the one that matches a CAS
 * part. Each table maps a byte key to a list of entries, each holding a float array and a 16-bit
 * ID. All seven tables are static fields, so the type's static initialization reads and
 * deserializes every one of them together.
 */
using SolneNia.Data.IO.Json;
using System.Collections.Generic;
using SolneNia.Shared;

namespace SolneNia.Data.IO.CAS.Geometry;

public class VertexSeamBasis
{
    public static Dictionary<byte, List<VertexSeamBasis>> AdultMale = BRADATOJson.DeserializeObject<Dictionary<byte, List<VertexSeamBasis>>>(Res.GetString("SolneNia.Resources.CAS.VertexSeamDataAdultMale.txt"));
    public static Dictionary<byte, List<VertexSeamBasis>> AdultFemale = BRADATOJson.DeserializeObject<Dictionary<byte, List<VertexSeamBasis>>>(Res.GetString("SolneNia.Resources.CAS.VertexSeamDataAdultFemale.txt"));

    public static Dictionary<byte, List<VertexSeamBasis>> AdultCat = BRADATOJson.DeserializeObject<Dictionary<byte, List<VertexSeamBasis>>>(Res.GetString("SolneNia.Resources.CAS.VertexSeamData_ac.txt"));
    public static Dictionary<byte, List<VertexSeamBasis>> ChildCat = BRADATOJson.DeserializeObject<Dictionary<byte, List<VertexSeamBasis>>>(Res.GetString("SolneNia.Resources.CAS.VertexSeamData_cc.txt"));

    public static Dictionary<byte, List<VertexSeamBasis>> AdultDog = BRADATOJson.DeserializeObject<Dictionary<byte, List<VertexSeamBasis>>>(Res.GetString("SolneNia.Resources.CAS.VertexSeamData_ad.txt"));
    public static Dictionary<byte, List<VertexSeamBasis>> ChildDog = BRADATOJson.DeserializeObject<Dictionary<byte, List<VertexSeamBasis>>>(Res.GetString("SolneNia.Resources.CAS.VertexSeamData_cd.txt"));

    public static Dictionary<byte, List<VertexSeamBasis>> SmallDog = BRADATOJson.DeserializeObject<Dictionary<byte, List<VertexSeamBasis>>>(Res.GetString("SolneNia.Resources.CAS.VertexSeamData_al.txt"));

    public float[] Position { get; set; }
    public ushort Id { get; set; }

    public static Dictionary<byte, List<VertexSeamBasis>> FromCASPart(CASPartResource casp)
    {
        // Cats and large dogs choose by the adult flag, and small dogs always share one table. Any
        // other species returns null for children, else the male table, else the female table,
        // else null, so callers must handle null. A part flagged both male and female gets the
        // male table because Male is tested first.
        return casp.Species switch
        {
            Species.Cat => casp.AgeGender.Adult ? AdultCat : ChildCat,
            Species.LargeDog => casp.AgeGender.Adult ? AdultDog : ChildDog,
            Species.SmallDog => SmallDog,
            _ => casp.AgeGender.Child ? null
                : casp.AgeGender.Male ? AdultMale
                : casp.AgeGender.Female ? AdultFemale
                : null
        };
    }
}
