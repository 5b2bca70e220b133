using System;
using System.Runtime.InteropServices;
using System.Collections;
using MapiMailMessage;
using MapiMailMessage.MAPIHelperInterop;

namespace Dranetia.Phoenix.Common.Mail
{
	/// <summary>
	/// Strongly typed collection of <see cref="Recipient"/> objects.
	/// </summary>
	public class RecipientCollection : CollectionBase
	{
		/// <summary>
		/// Adds the <see cref="Recipient"/> object supplied to this collection.
		/// </summary>
		/// <param name="value">The<see cref="Recipient"/> to add.</param>
		public void Add(Recipient value) 
		{
			this.List.Add(value);
		}

		/// <summary>
		/// Adds the supplied e-mail address to this collection.
		/// </summary>
		/// <param name="address">E-mail address of a specific recipient.</param>
		public void Add(string address) 
		{
			this.Add(new Recipient(address));
		}

		/// <summary>
		/// Adds the supplied e-mail address to this collection.
		/// </summary>
		/// <param name="address">E-mail address of a specific recipient.</param>
		/// <param name="displayName">Name to display to the user.</param>
		public void Add(string address, string displayName) 
		{
			this.Add(new Recipient(address, displayName));
		}

		/// <summary>
		/// Adds the supplied e-mail address to this collection.
		/// </summary>
		/// <param name="address">E-mail address of a specific recipient.</param>
		/// <param name="recipientType">Type of recipient: To, CC, or BCC.</param>
		public void Add(string address, MapiMailMessage.RecipientType recipientType) 
		{
			this.Add(new Recipient(address, recipientType));
		}

		/// <summary>
		/// Adds the supplied e-mail address to this collection.
		/// </summary>
		/// <param name="address">E-mail address of a specific recipient.</param>
		/// <param name="displayName">Name to display to the user.</param>
		/// <param name="recipientType">Type of recipient: To, CC, or BCC.</param>
		public void Add(string address, string displayName, MapiMailMessage.RecipientType recipientType) 
		{
			this.Add(new Recipient(address, displayName, recipientType));
		}

		/// <summary>
		/// Zero-based access to the set of <see cref="Recipient"/> objects encapsulated by this instance.
		/// </summary>
		public Recipient this[int index] 
		{
			get 
			{ 
				return (Recipient)this.List[index];
			}
		}

		internal InteropRecipientCollection GetInteropRepresentation ()
		{
			return new InteropRecipientCollection (this);
		}

		/// <summary>
		/// Copies of this struct share one native block, so only one copy should be disposed.
		/// </summary>
		internal struct InteropRecipientCollection : IDisposable
		{
			IntPtr _handle;
			int _count;

			public InteropRecipientCollection (RecipientCollection outer)
			{
				_count = outer.Count;
				// An empty collection yields a zero handle, which Dispose skips.
				if (_count == 0) 
				{
					_handle = IntPtr.Zero;
					return;
				}
				// Native block is one contiguous MapiRecipDesc array, e.g. 3 recipients of size n
				// take 3n bytes, with each entry written at offset i*n.
				int nSize = Marshal.SizeOf (typeof(MapiRecipDesc));
				_handle = Marshal.AllocHGlobal ((int)(_count*nSize));
				IntPtr current = _handle;
				foreach (Recipient recipient in outer) 
				{
					// fDeleteOld is false because freshly allocated memory holds no earlier
					// structure whose fields would need freeing.
					Marshal.StructureToPtr (recipient.GetInteropRepresentation (), current, false);
					current = System.IntPtr.Add (current, nSize);
				}
			}

			public IntPtr Handle { get { return _handle; } }

			#region IDisposable Members

			public void Dispose ()
			{
				if (_handle != IntPtr.Zero) 
				{
					Type type = typeof (MapiRecipDesc);
					int nSize = Marshal.SizeOf (type);
					IntPtr current = _handle;
					for (int i=0; i<_count; i++) 
					{
						// Fields marshalled into the entries must be released before the block
						// holding them is freed.
						Marshal.DestroyStructure (current, type);
						current = System.IntPtr.Add (current, nSize);
					}
					Marshal.FreeHGlobal (_handle);
					// Resetting handle and count makes a second Dispose on this instance do
					// nothing.
					_handle = IntPtr.Zero;
					_count = 0;
				}
			}


			#endregion
		}
	}
}
