using SolneNia.Data;
using SolneNia.Data.IO.Package;

namespace SolneNia.ViewModels.Generic;

/// <summary>
/// A node of a studio's content tree: the game files it reads from, the package it edits and
/// the window it reports to.
/// </summary>
public interface ISims4CustomContent
{
    IWindow Window { get; }
    IResourceProvider RemoteSource { get; }
    IResourceProvider LocalSource { get; }
    IResourceProvider GlobalSource { get; }
    IDBPFPackage LocalPackage { get; }
    ISims4CustomContent Parent { get; }
    ISims4CustomContent Root { get; }
}
