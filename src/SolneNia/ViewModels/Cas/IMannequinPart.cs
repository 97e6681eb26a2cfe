using System;
using System.ComponentModel;
using SolneNia.Data;
using SolneNia.Data.IO.CAS;

namespace SolneNia.ViewModels.CAS;

/// <summary>
/// One CAS part worn by the preview mannequin: a default body part or the part being edited.
/// </summary>
public interface IMannequinPart : INotifyPropertyChanged, IDisposable
{
    bool IsDefault { get; }
    bool IsAccessory { get; }
    IResourceProvider GlobalSource { get; }
    int LodLevel { get; }
    BodyType BodyType { get; }
    IBitmap Texture { get; }
    CASPartResource CASPart { get; set; }
    ulong CASPartInstance { get; set; }
    ulong PrototypeId { get; }
    uint AgeGenderValue { get; }
    bool Visible { get; set; }

    bool IsCompatible(CASPartResource target);

    void UpdateTexture();

    void UpdateMeshes();
}
