/*
 * Supplies animation metadata straight from the application-wide game file table, read again on
 * each access.
 */
using System.Collections.Generic;
using SolneNia.Data.FileDb.Models;
using SolneNia.Shared;
#nullable enable
namespace SolneNia.ViewModels.Animation;

public class FiletableAnimationListProvider : IAnimationListProvider
{
    public IEnumerable<ClipContentMetadata> AnimationItems => AppModel.Instance.GameFileTable.AnimationItems;
}
