/*
 * Keeps one instance of every concrete TextureFormat type in this assembly that has a public
 * parameterless constructor, created by reflection in the static constructor on first use. A
 * lookup for an unregistered type throws KeyNotFoundException, and RegisterType replaces any
 * existing entry for the same type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using System.Runtime.ConstrainedExecution;

namespace DotNetCompressonator.Utilities;

internal static class TextureFormatFactory
{
	private static readonly Dictionary<Type, TextureFormat> formats;

	static TextureFormatFactory()
	{
		formats = new Dictionary<Type, TextureFormat>();
		RegisterAssembly(typeof(TextureFormatFactory).Assembly);
	}

	public static void RegisterAssembly(Assembly assembly)
	{
		foreach (Type type in assembly.GetTypes().Where(t => typeof(TextureFormat).IsAssignableFrom(t) && !t.IsAbstract).Select(t => new {t, ctor = t.GetConstructor(Type.EmptyTypes)}).Where(a => a.ctor != null).Select(a => a.t))
		{
			RegisterType(type);
		}
	}

	public static void RegisterType(Type t)
	{
		formats[t] = Activator.CreateInstance(t) as TextureFormat;
	}

	internal static TextureFormat GetFormat<T>() where T : TextureFormat, new()
	{
		return formats[typeof(T)];
	}
}
