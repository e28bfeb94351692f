/*
 * Finds resources by name for Java-style lookup calls and returns them as an enumeration of URLs,
 * a single URL or an input stream. ResourceEnum prefetches one URL at a time and walks fixed
 * stages in order. It looks first in the process's current directory, then at each loaded
 * assembly, and last in the directory holding this class's assembly. For each assembly it checks
 * for a file beside the assembly's code base and then for a resource fetched through a
 * reflectively invoked method. The GetResource and GetResourceAsStream overloads take the first
 * URL of that enumeration; they return null when nothing is found and when opening the stream
 * fails.
 */
using System;
using System.IO;
using System.Collections.Specialized;
using System.Reflection;
using System.Reflection.Emit;
using java.lang;
using java.lang.reflect;
using ioFile = java.io.File;
using io = java.io;
using util = java.util;
using net = java.net;

namespace jp.sysavo.jsharp
{
	public sealed class JSharpResource
	{
		/// <summary>
		/// Directory of the local path of this class's assembly code base; the SharedFiles stage
		/// looks here last.
		/// </summary>
		public static readonly string GLOBAL_RESOURCE_PATH = Path.GetDirectoryName(
			new Uri(typeof(JSharpResource).Assembly.GetName().CodeBase).LocalPath);

		private sealed class ResourceEnum : util.Enumeration
		{
			private enum Stage
			{
				Unread = 0, CurrentDirectory, FromAssembly, SharedFiles, NoMoreResouce
			}

			/// <summary>
			/// Looked up once by reflection by exact signature (Assembly, string), static and
			/// non-public, and invoked in getResouce.
			/// </summary>
			private static readonly System.Reflection.MethodInfo methodGetAssemblyResource = typeof(JSharpResource).GetMethod("GetAssemblyResource", BindingFlags.Static | BindingFlags.NonPublic, null, new Type[] { typeof(Assembly), typeof(string) }, null);
			private readonly static char[] COMMA_OR_DOT = { '.', ',' };
			/// <summary>
			/// Assembly name prefixes to skip; the text before the first dot or comma of a full
			/// name is compared against this.
			/// </summary>
			private readonly static StringCollection skippingAssemblyNames = new StringCollection();
			/// <summary>
			/// Shared by every enumeration because it is static, so an assembly whose lookup threw
			/// stays skipped in later searches too.
			/// </summary>
			private readonly static StringCollection skippingAssemblyFullNames = new StringCollection();

			private string name;
			private System.Collections.Generic.List<net.URL> enumeratedResources = new System
				.Collections.Generic.List<net.URL>();
			private System.Collections.Generic.List<Assembly> domainAssemblies = new System.Collections.Generic
				.List<Assembly>();
			private int indexDomainAssemblies;
			/// <summary>
			/// When true, the current assembly's neighbouring file has not been checked yet; when
			/// false, its embedded resource is due next.
			/// </summary>
			private bool isNextReadsFile;
			private Stage stage;
			private net.URL nextResource;

			private static net.URL getResouce(Assembly assembly, string name)
			{
				try
				{
					return (net.URL)methodGetAssemblyResource.Invoke(null,
						new object[] { assembly, name });
				}
				catch (TargetInvocationException e)
				{
					// The reflected method threw, so this assembly is left out of every later
					// search.
					skippingAssemblyFullNames.Add(assembly.FullName);
					return null;
				}
			}

			/// <summary>
			/// Priority order ends up entry, calling, given, then the rest in domain order.
			/// Example: domain [A,B,C,D] with assembly=C, calling=B, entry=D gives [C,A,B,D], then
			/// [B,C,A,D], then [D,B,C,A].
			/// </summary>
			public ResourceEnum(Assembly entryAssembly, Assembly callingAssembly,
				Assembly assembly, string name)
			{
				foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
					domainAssemblies.Add(a);
				if (assembly != null)
				{
					domainAssemblies.Remove(assembly);
					domainAssemblies.Insert(0, assembly);
				}
				if (callingAssembly != null)
				{
					domainAssemblies.Remove(callingAssembly);
					domainAssemblies.Insert(0, callingAssembly);
				}
				if (entryAssembly != null)
				{
					domainAssemblies.Remove(entryAssembly);
					domainAssemblies.Insert(0, entryAssembly);
				}

				this.stage = Stage.Unread;
				this.indexDomainAssemblies = 0;
				this.isNextReadsFile = true;
				this.nextResource = null;
				// A single leading slash is dropped so the name combines as a relative path below.
				this.name = name.StartsWith("/")
					? name.Substring(1)
					: name;
				// Prefetches the first result, so hasMoreElements is accurate before any
				// nextElement call.
				this.readNext();
			}

			private net.URL getFileResource(Assembly assembly)
			{
				if (assembly == null) { return null; }
				string codeBase;

				// Assemblies without a code base, such as dynamic ones, throw here and yield no
				// file.
				try { codeBase = assembly.CodeBase; }
				catch (NotSupportedException e) { return null; }

				Uri uri = new Uri(codeBase);
				// Only file-scheme code bases can have a neighbouring file on disk.
				if (uri.Scheme != Uri.UriSchemeFile) { return null; }

				string nameAbs = Path.Combine(Path.GetDirectoryName(uri.LocalPath), name);
				if (!File.Exists(nameAbs)) { return null; }

				try { return new ioFile(Path.GetFullPath(nameAbs)).toURL(); }
				catch (net.MalformedURLException e) { return null; }
			}

			private bool addEnumeratedResource(net.URL url)
			{
				// Duplicate URLs are dropped, so the same location found by several stages is
				// returned once.
				if (!this.enumeratedResources.Contains(url))
				{
					this.enumeratedResources.Add(url);
					return true;
				}
				else
				{
					return false;
				}
			}

			/// <summary>
			/// Each call advances the stage machine until it stores one new URL in nextResource or
			/// reaches NoMoreResouce. The goto cases let a call fall through later stages in one
			/// pass.
			/// </summary>
			private void readNext()
			{
				switch (stage)
				{
					case Stage.Unread:
						stage++;
						goto case Stage.CurrentDirectory;
					case Stage.CurrentDirectory:
						stage++;
						{
							// Relative to the process's current directory, not to any assembly.
							if (File.Exists(name))
							{
								try
								{
									net.URL url =
										new ioFile(Path.GetFullPath(name)).toURL();
									if (this.addEnumeratedResource(url))
									{
										this.nextResource = url;
										return;
									}
								}
								catch (net.MalformedURLException e) { }
							}
						}
						goto case Stage.FromAssembly;
					case Stage.FromAssembly:
						for (; this.indexDomainAssemblies < this.domainAssemblies.Count;
							this.indexDomainAssemblies++)
						{
							Assembly assembly = this.domainAssemblies[
								this.indexDomainAssemblies];

							if (assembly is AssemblyBuilder) { continue; }

							string assemblyName = assembly.FullName;

							if (skippingAssemblyFullNames.Contains(assemblyName))
							{ continue; }

							// Example: "System.Xml, Version=..." yields the prefix "System".
							int index = assemblyName.IndexOfAny(COMMA_OR_DOT);

							if (index > 0)
							{
								assemblyName = assemblyName.Substring(0, index);
								if (skippingAssemblyNames.Contains(assemblyName))
								{ continue; }
							}

							if (isNextReadsFile)
							{
								isNextReadsFile = false;
								net.URL fileResource = this.getFileResource(assembly);
								// On success the index is not advanced, so the next call resumes
								// at this same assembly and checks its embedded resource.
								if (fileResource != null && this.addEnumeratedResource(fileResource))
								{
									this.nextResource = fileResource;
									return;
								}
							}

							isNextReadsFile = true;

							net.URL url = getResouce(assembly, name);

							if (url != null && this.addEnumeratedResource(url))
							{
								// Advanced by hand because returning skips the loop's own
								// increment; isNextReadsFile is already true for the next
								// assembly.
								indexDomainAssemblies++;
								this.nextResource = url;
								return;
							}
						}

						stage++;
						goto case Stage.SharedFiles;
					case Stage.SharedFiles:
						// Advanced before the check, so this stage runs at most once.
						stage++;
						{
							string nameAbs = Path.Combine(
								GLOBAL_RESOURCE_PATH, name);
							if (File.Exists(nameAbs))
							{
								try
								{
									net.URL url = new ioFile(nameAbs).toURL();
									this.nextResource = url;
								}
								catch (net.MalformedURLException e) { goto case Stage.NoMoreResouce; }
								return;
							}
						}
						goto case Stage.NoMoreResouce;
					case Stage.NoMoreResouce:
						this.nextResource = null;
						break;
					default:
						throw new InternalError();
				}
			}


			public bool hasMoreElements()
			{
				// A null prefetch means the stages are exhausted.
				return nextResource == null ? false : true;
			}

			public object nextElement()
			{
				if (this.nextResource == null) { throw new util.NoSuchElementException(); }
				net.URL url = this.nextResource;
				// Fetches the following URL before returning this one, keeping the prefetch
				// invariant.
				this.readNext();
				return url;
			}
		}

		private JSharpResource()
		{
		}

		public static util.Enumeration GetResources(Assembly assembly, string name)
		{
			util.Enumeration enumeration = new ResourceEnum(
				Assembly.GetEntryAssembly(), Assembly.GetCallingAssembly(), assembly, name);
			return enumeration;
		}

		public static util.Enumeration GetResources(ClassLoader classloader, string name)
		{
			return GetResources(Assembly.GetCallingAssembly(), name);
		}

		public static util.Enumeration GetResources(string name)
		{
			return GetResources(Assembly.GetEntryAssembly(), name);
		}

		public static net.URL GetResource(Assembly assembly, string path)
		{
			try
			{
				util.Enumeration enumeration = GetResources(assembly, path);
				if (enumeration == null || !enumeration.hasMoreElements()) { return null; }
				return (net.URL)enumeration.nextElement();
			}
			catch (io.IOException e) { return null; }
		}

		public static net.URL GetResource(string name)
		{
			return GetResource(Assembly.GetEntryAssembly(), name);
		}

		public static net.URL GetResource(ClassLoader classloader, string name)
		{
			return GetResource(Assembly.GetCallingAssembly(), name);
		}

		public static net.URL GetResource(Class clazz, string name)
		{
			// A relative name is placed under the class's namespace with dots turned into slashes,
			// e.g. namespace a.b and "x.txt" give "a/b/x.txt". A leading slash makes the name
			// absolute: "/x.txt" gives "x.txt". The lookup then goes through the entry assembly.
			return GetResource(name.Substring(0, 1) != "/"
				? Class.ToType(clazz).Namespace.Replace('.', '/') + "/" + name
				: name.Substring(1));
		}

		public static io.InputStream GetResourceAsStream(string name)
		{
			return GetResourceAsStream(Assembly.GetCallingAssembly(), name);
		}

		public static io.InputStream GetResourceAsStream(Assembly assembly, string name)
		{
			net.URL url = GetResource(assembly, name);
			return GetResourceAsStream(url);
		}

		public static io.InputStream GetResourceAsStream(ClassLoader classloader,
			string name)
		{
			return GetResourceAsStream(Assembly.GetCallingAssembly(), name);
		}

		public static io.InputStream GetResourceAsStream(Class clazz, string name)
		{
			net.URL url = GetResource(clazz, name);
			return GetResourceAsStream(url);
		}

		/// <summary>
		/// A missing URL and a failed open both give null rather than an exception.
		/// </summary>
		static io.InputStream GetResourceAsStream(net.URL url)
		{
			if (url == null) { return null; }
			try { return url.openStream(); }
			catch (io.IOException e) { return null; }
		}
	}
}
