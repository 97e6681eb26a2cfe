/*
 * Stands in for a resource whose data could not be read, keeping its key and the caught exception;
 * Message shows the exception's full text.
 */
namespace SolneNia.Data.IO.Package;

using Core;
using System;

public class UnreadableDataResource : BasicResource
{
	public Exception Error { get; set; }

	public string Message {
		get => Error.ToString();
		set {
			if (string.Equals(Message, value, StringComparison.Ordinal)) return;
			IsChanged = true;
			OnPropertyChanged("Message");
		}
	}

	public UnreadableDataResource() { }

	public UnreadableDataResource(IResourceKey key) : base(key) { }
}
