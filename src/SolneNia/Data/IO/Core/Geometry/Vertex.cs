/*
 * Holds one vertex's attributes as loose float arrays whose lengths the class does not fix. UV and
 * Color are lists of arrays, so a vertex can carry several channels of each. Only Position is
 * initialized, to an empty array; every other attribute stays null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Data.IO.Core.Geometry
{
  public class Vertex
  {
    private float[] position;
    private float[] normal;
    private List<float[]> uv;
    private float[] blend_indices;
    private float[] blend_weights;
    private float[] tangents;
    private List<float[]> color;
    private float[] index;

    public Vertex() => this.position = new float[0];

    public float[] Index
    {
      get => this.index;
      set => this.index = value;
    }

    public List<float[]> Color
    {
      get => this.color;
      set => this.color = value;
    }

    public float[] Tangents
    {
      get => this.tangents;
      set => this.tangents = value;
    }

    public float[] BlendWeights
    {
      get => this.blend_weights;
      set => this.blend_weights = value;
    }

    public float[] BlendIndices
    {
      get => this.blend_indices;
      set => this.blend_indices = value;
    }

    public List<float[]> UV
    {
      get => this.uv;
      set => this.uv = value;
    }

    public float[] Normal
    {
      get => this.normal;
      set => this.normal = value;
    }

    public float[] Position
    {
      get => this.position;
      set => this.position = value;
    }

    /// <summary>
    /// A null array prints as empty text; each value is shown with two decimals, for example 0.5
    /// prints as 0.50.
    /// </summary>
    private string FormatFloats(float[] fa) => fa == null ? "" : string.Join<string>(",", fa.Select<float, string>(x => x.ToString("0.00")));

    /// <summary>
    /// Prints UV channels 1 and 2 when present. Channel 0 is never shown, and a missing list or
    /// channel yields empty text.
    /// </summary>
    public override string ToString() => string.Format("P: {0}, N: {1}, U: {2} {3}", new object[4]
    {
      this.FormatFloats(this.position),
      this.FormatFloats(this.normal),
      this.uv != null && this.uv.Count > 1 ? this.FormatFloats(this.uv[1]) : "",
      this.uv != null && this.uv.Count > 2 ? this.FormatFloats(this.uv[2]) : ""
    });
  }
}
