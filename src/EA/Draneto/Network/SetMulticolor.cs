/*
 * Message holding a list of colors in a get-only property.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProtoBuf;
using System.Windows;
using ProtoBuf.Meta;
using System.IO.Compression;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class SetMulticolor : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// The list is created once and never replaced, so it is never null; adding or removing
        /// colors sets no IsChanged and raises no notification.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public List<Vector3> color
        {
            get;
        } = new List<Vector3>();
    }
}
