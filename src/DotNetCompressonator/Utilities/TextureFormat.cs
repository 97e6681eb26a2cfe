/*
 * Describes texture formats as one shared object per type that fills the format fields of a
 * CMP_Texture before conversion: Get<T> fetches the instance TextureFormatFactory made,
 * FourCCFormat sets the format code, and BlockFormat adds 4×4×1 blocks with zero pitch.
 */
#nullable enable
using System;

// ReSharper disable ArrangeThisQualifier

namespace DotNetCompressonator.Utilities;

public abstract class TextureFormat
{
	public abstract void InitTexture(ref Compressonator.CMP_Texture texture);

	public static T Get<T>() where T : TextureFormat, new()
	{
		return (T) TextureFormatFactory.GetFormat<T>();
	}
}

public abstract class FourCCFormat : TextureFormat
{
	public uint FourCC { get; }

	public abstract string Identifier { get; }

	public abstract Compressonator.CMP_FORMAT CompressonatorFormat { get; }

	/// <summary>
	/// Internal, so only this assembly can derive from it.
	/// </summary>
	internal FourCCFormat()
	{
		// Identifier is read in the base constructor, which works here because subclasses return
		// constants; "DXT1" gives FourCC 0x31545844 on little-endian machines.
		this.FourCC = BitConverter.ToUInt32(System.Text.Encoding.ASCII.GetBytes(Identifier), 0);
	}

	public override void InitTexture(ref Compressonator.CMP_Texture texture)
	{
		texture.format = CompressonatorFormat;
	}
}

public abstract class BlockFormat : FourCCFormat
{
	public override void InitTexture(ref Compressonator.CMP_Texture texture)
	{
		base.InitTexture(ref texture);
		texture.nBlockDepth = 1;
			texture.nBlockWidth = 4;
		texture.nBlockHeight = 4;
		texture.dwPitch = 0;
	}
}

public class DXT1Format : BlockFormat
{
	public override string Identifier => "DXT1";
	
	public override Compressonator.CMP_FORMAT CompressonatorFormat => Compressonator.CMP_FORMAT.DXT1;
}

public class DXT3Format : BlockFormat
{
	public override string Identifier => "DXT3";
	
	public override Compressonator.CMP_FORMAT CompressonatorFormat => Compressonator.CMP_FORMAT.DXT3;
}

public class DXT5Format : BlockFormat
{
	public override string Identifier => "DXT5";
	
	public override Compressonator.CMP_FORMAT CompressonatorFormat => Compressonator.CMP_FORMAT.DXT5;
}
