/*
 * Builds CAS part references for pickers from two sources. Parts in the open document's package
 * are read again on every enumeration of Locals. Game parts are built once from the game file
 * table, sorted by name and cached until the setter replaces them. FindAll joins the two with
 * Union, so local parts come first.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Shared;
using System.Linq;
using System.Collections.Generic;

namespace SolneNia.TuningEditor.Data
{
	public class CASPartRepository : ICASPartRepository
	{
		public IEnumerable<CASPartReference> Locals
		{
			get
			{
				// A missing document, package source or lookup result makes this null, so the
				// sequence is just empty.
				var resources = AppModel.Instance.CurrentDocument?.PackageSource?.FindAllByType(CASPartResource.Type)?.Select(x => x.Data<CASPartResource>());
				if (resources == null)
				{
					yield break;
				}
				foreach (var resource in resources)
				{
					yield return new CASPartReference
					{
						Instance = resource.Key.Instance.ToString(),
						Name = resource.Name
					};
				}
			}
		}

		public IEnumerable<CASPartReference> FindAll()
		{
			// Union drops any game part that compares equal to a local one.
			return Locals.Union(GameCASParts);
		}

		private List<CASPartReference> _gameCASParts;

		public List<CASPartReference> GameCASParts
		{
			get
			{
				// Built on first read; assigning null makes the next read rebuild the list.
				if (_gameCASParts == null)
				{
					_gameCASParts = AppModel.Instance.GameFileTable.CASItems.Select(x => new CASPartReference
					{
						Instance = x.Instance.ToString(),
						Name = x.Name
					}).OrderBy(x => x.Name).ToList();
				}
				return _gameCASParts;
			}
			set
			{
				_gameCASParts = value;
			}
		}
	}
}
