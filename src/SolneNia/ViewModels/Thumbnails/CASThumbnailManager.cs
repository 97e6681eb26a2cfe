/*
 * Adapts the catalog thumbnail manager to CAS parts. It switches the resource type and encodes
 * body type and gender into the group number. It also picks thumbnail sizes by body type and makes
 * non-square images for ordinary parts. Changing gender clears the cached thumbnail, so the next
 * read looks up the other gender's key.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Images;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.Thumbnails;

public class CASThumbnailManager : CatalogThumbnailManager
{
	public CASThumbnailManager(ISims4CustomContent parent) : base(parent) { }

	/// <summary>
	/// True unless the part's flags restrict it to one gender.
	/// </summary>
	public bool HasOpposite => !CASP.PartFlags.RestrictOppositeGender;

	public bool is_male;
	public bool IsMale
	{
		get => is_male;
		set
		{
			if (is_male == value)
				return;
			is_male = value;
			IsChanged = true;
			// The IsMale setter raises both properties. The IsFemale setter raises only IsFemale,
			// even though both read the same field.
			OnPropertyChanged("IsFemale");
			OnPropertyChanged("IsMale");
			Refresh();
		}
	}

	public bool IsFemale
	{
		get => !is_male;
		set
		{
			if (!is_male == value)
				return;
			is_male = !value;
			IsChanged = true;
			OnPropertyChanged("IsFemale");
			Refresh();
		}
	}

	public override uint DetermineResourceType() => CASPartThumbnail.Type;

	public override uint DetermineGroupNumber(uint group)
	{
		var g = base.DetermineGroupNumber(group);
		// Eyebrows always use group 1 whatever size is asked for. For other parts a male thumbnail
		// sets bit 0x100, so base group 2 becomes 0x102 for male and stays 2 for female.
		if (CASP.BodyType == BodyType.Eyebrows)
			g = 1;
		if (is_male)
			g |= 0x100;
		return g;
	}

	public CASPartResource CASP => SwatchResource as CASPartResource;

	public override bool CanEdit
	{
		get
		{
			// Eye colour thumbnails cannot be edited.
			if (CASP.BodyType == BodyType.Eyecolor)
				return false;
			return true;
		}
	}

	public override IDictionary<uint, int> ThumbnailSizes
	{
		get
		{
			// The default is one 148-pixel entry under group 2. Eyebrows add a 100-pixel entry
			// under group 1, and eye colour shrinks group 2 to 78 pixels.
			var r = new Dictionary<uint, int> { [2] = 148 };
			if (CASP.BodyType == BodyType.Eyebrows)
				r[1] = 100;
			else if (CASP.BodyType == BodyType.Eyecolor)
				r[2] = 78;
			return r;
		}
	}

	public override System.Drawing.Size SizeFromSize(int size)
	{
		// Only 100 and 78 give square images. Any other size, such as 148, gives a width 44
		// smaller: 104 by 148.
		if (size == 100 || size == 78)
			return new System.Drawing.Size(size, size);
		return new System.Drawing.Size(size - 44, size);
	}
}
