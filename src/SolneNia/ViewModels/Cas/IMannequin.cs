using System;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Tags;

namespace SolneNia.ViewModels.CAS;

/// <summary>
/// The preview figure of the CAS studio, which wears the part being edited (Focus).
/// </summary>
public interface IMannequin : IDisposable
{
    AgeGenderFlags AgeGender { get; set; }
    Species Species { get; set; }
    TagValue[] OccultTags { get; set; }
    BodyType FocusBodyType { get; set; }
    IMannequinPart Focus { get; }
    int LodLevel { get; set; }
    /// <summary>
    /// The figure as the platform's renderer draws it (a SceneKit node on the Mac).
    /// </summary>
    object Render { get; }

    void InitializeParts();

    void Update(CASPartResource casp);
}
