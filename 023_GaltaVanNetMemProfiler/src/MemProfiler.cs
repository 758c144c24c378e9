using System;
using System.Security;
using System.Threading;
using System.Runtime.InteropServices;

namespace GaltaVan.NetMemProfiler
{
	/// <summary>
	/// Provides methods to control the .NET Memory Profiler.
	/// </summary>
	public sealed class MemProfiler
	{
		#region Static Members

		private static object syncRoot = new object();
		private static bool isProfiling;
		private static LocalDataStoreSlot threadDataSlot;

		[ DllImport("ProfilerCallBack") ]
		private static extern bool IsProfilerActive();
		[ DllImport("ProfilerCallBack") ]
		private static extern int CollectFastSnapShot();
		[ DllImport("ProfilerCallBack") ]
		private static extern int GetGcCount();

		[ DllImport("ProfilerCallBack") ]
		private static extern void AddRealTimeCommentCore(
			[MarshalAs( UnmanagedType.LPWStr )] string comment
			);
		[ DllImport("ProfilerCallBack") ]
		private static extern int CollectFullSnapShot(
			[MarshalAs( UnmanagedType.LPWStr )] string snapShotName
			);

		private MemProfiler()
		{
		}

		/// <summary>
		/// Checks if profiling enabled and initializes the MemProfillerDll.
		/// </summary>
		static MemProfiler()
		{
			// Any SecurityException or DllNotFoundException during setup leaves isProfiling false,
			// so every public method becomes a no-op instead of failing type initialization.
			try 
			{
				string profilerEnvironmentVariable = 
					Environment.GetEnvironmentVariable("COR_PROFILER");
				if ( profilerEnvironmentVariable != null )
				{
					profilerEnvironmentVariable = profilerEnvironmentVariable.ToUpper();
					// Only these two profiler CLSIDs enable the native calls; the value was
					// upper-cased just before, so lower-case GUIDs in the environment still match.
					if ( profilerEnvironmentVariable == "{FA6880B7-74A8-4593-A3C9-926DB8DFD9DF}" ||
						profilerEnvironmentVariable == "{0FD31215-018A-4225-8856-922470393C6B}" )
					{
						isProfiling = IsProfilerActive();
						if ( isProfiling )
						{
							// The slot and MemAssertion.Init() are set up only when profiling is
							// active; all code that touches threadDataSlot checks isProfiling
							// first.
							threadDataSlot = Thread.AllocateDataSlot();
							MemAssertion.Init();
						}
					}
				}
			}
			catch(SecurityException) {}
			catch(DllNotFoundException) {}
		}
		
		#endregion
		#region Static Internal Members

		/// <summary>
		/// Held in a thread-local slot, so each thread keeps its own last snapshot and leak flag
		/// across multiple asserts.
		/// </summary>
		internal sealed class ThreadData
		{
			// Snapshots are different for each thread, when we do multiple asserts.
			internal MemSnapShot lastSnapShot;
			internal InternalMemSnapShot currAssertionsSnapShot;
			internal bool memoryLeakDetected;
		}

		internal static ThreadData CreateThreadData()
		{
			if( !isProfiling )
				throw new InvalidOperationException( "Cannot create thread data when not profiling." );
			// Returns the existing per-thread instance if there is one, so repeated calls on a
			// thread share a single ThreadData.
			ThreadData retVal = Thread.GetData( threadDataSlot ) as ThreadData;
			if ( retVal == null )
			{
				retVal = new ThreadData();
				Thread.SetData( threadDataSlot, retVal );
			}
			return retVal;
		}

		internal static ThreadData GetThreadData()
		{
			if ( isProfiling )
			{
				// Returns null on a thread that has never called CreateThreadData.
				return Thread.GetData( threadDataSlot ) as ThreadData;
			}
			else
				return null;

		}
		#endregion
		#region Static Public Properties
		/// <summary>
		/// Determines if the .Net Memory Profiler is profiling the current application and if the initialization of the 
		/// Memory Profiler was made successfully.
		/// </summary>
		public static bool IsProfiling
		{
			get
			{
				return isProfiling;
			}
		}

		/// <summary>
		/// Gets the latest snapshot made by the CollectSnapShot method. 
		/// Useful for comparing snapshots made be different methods.
		/// </summary>
		internal static MemSnapShot LastSnapShot
		{
			get
			{
				if ( isProfiling )
				{
					ThreadData data = GetThreadData();
					if( data != null )
						return data.lastSnapShot;
				}
				// Falls back to MemSnapShot.Empty when not profiling or when this thread has no
				// data yet.
				return MemSnapShot.Empty;
			}
		}

		#endregion
		#region Internal Static Methods
		internal static InternalMemSnapShot FastInternalSnapShot()
		{
			int snapshotId;
			
			// The lock serializes forced collections and native snapshot calls across threads.
			lock( syncRoot )
			{
				// Collecting and then waiting for finalizers before the native snapshot keeps
				// objects that are merely awaiting finalization out of the counts.
				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();
				snapshotId = CollectFastSnapShot();
				return new InternalMemSnapShot( snapshotId );
			}
		}

		#endregion
		#region Memory Leak Detection
		/// <summary>
		/// Use this method to add a comment to the *.mpr profile file.
		/// The comment is added at the current time.
		/// Use this method to comment the results.
		/// </summary>
		/// <param name="comment">The comment to add to the results.</param>
		public static void AddRealTimeComment( string comment )
		{
			// Ignored when the profiler is not active, so callers need not check IsProfiling
			// themselves.
			if ( isProfiling )
				AddRealTimeCommentCore( comment );
		}

		#endregion
		#region Internal clases

		internal sealed class InternalMemSnapShot
		{
			private int snapShotId;
			[ DllImport("ProfilerCallBack") ]
			private static extern void ReleaseSnapShot(int snapShotId);

			internal InternalMemSnapShot(int snapShotId)
			{
				this.snapShotId = snapShotId;
			}

			internal int SnapShotId
			{
				get
				{
					return snapShotId;
				}
			}

			/// <summary>
			/// The native snapshot is released only when this wrapper is finalized, so each
			/// snapshot id stays valid while an InternalMemSnapShot still references it.
			/// </summary>
			~InternalMemSnapShot() 
			{ 
				ReleaseSnapShot(snapShotId);
			} 
		}
		#endregion
	}
	/// <summary>
	/// Contains methods for detecting memory leaks. A MemSnapShot contains
	/// information about how many objects of each class there is in the heap,
	/// and where in the code we are when taking the MemSnapShot.
	/// </summary>
	public struct MemSnapShot
	{
		/// <summary>
		/// Use this field to get a "dummy" empty snapshot. Can be used to compare
		/// with any snapshot.
		/// </summary>
		public static readonly MemSnapShot Empty = new MemSnapShot();

		private int gcCount;
		private bool hasGcCount;

		#region Constructor
		internal MemSnapShot(int gcCount)
		{
			this.gcCount = gcCount;
			this.hasGcCount = true;
		}

		#endregion
		#region Internal Properties
		internal bool HasGcCount
		{
			get
			{
				return this.hasGcCount;
			}
		}

		internal int GcCount
		{
			get
			{
				return this.gcCount;
			}
		}

		#endregion
		#region Operators
		/// <summary>
		/// Compares two MemSnapShots, and returns true if they are considered equal.
		/// </summary>
		/// <param name="x">The first MemSnapShot</param>
		/// <param name="y">The second MemSnapShot</param>
		/// <returns></returns>
		public static bool operator ==(MemSnapShot x, MemSnapShot y)
		{
			// A snapshot without a GC count equals only another snapshot without one; two counted
			// snapshots are equal when their counts match, e.g. 7 and 7.
			if ( x.hasGcCount )
				return y.hasGcCount && x.gcCount == y.gcCount;
			else
				return !y.hasGcCount;
		}

		public static bool operator !=(MemSnapShot x, MemSnapShot y)
		{
			// Must stay the exact negation of operator ==.
			if ( x.hasGcCount )
				return !y.hasGcCount || x.gcCount != y.gcCount;
			else
				return y.hasGcCount;
		}
		#endregion
		#region Overrides

		/// <summary>
		/// Tests a MemSnapShot for equality with another MemSnapShot.
		/// </summary>
		/// <param name="obj">The MemSnapShot to compare with.</param>
		/// <returns>True if the MemSnapShots are considered equal.</returns>
		public override bool Equals(object obj)
		{
			return obj is MemSnapShot && (MemSnapShot)obj == this;
		}

		/// <summary>
		/// Gets the hashcode of the MemSnapShot.
		/// </summary>
		/// <returns>A hashcode uniquely representing the contents of the MemSnapShot.</returns>
		public override int GetHashCode()
		{
			// Equal snapshots give equal hashes: the GC count when present, otherwise 0.
			if ( this.hasGcCount )
				return gcCount;
			else
				return 0;
		}

		#endregion
	}
}
