/*
 * Bridges .NET event subscription to a COM connection point. The constructor keeps the object's
 * connection point container, and the first handler added looks up the connection point for one
 * fixed interface ID. Each added handler gets its own sink helper, registered through Advise, and
 * the returned cookie is stored so that remove can Unadvise that exact sink. Add and remove lock
 * on this instance. Removing the last sink releases the connection point, so a later add runs the
 * lookup again.
 */
using System;
using System.Runtime.InteropServices;

namespace DalnoLin
{
	internal sealed partial class _DOLLTalkerEvents_EventProvider : _DOLLTalkerEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Holds the sinks in subscription order; it is null until the first add and again after
		/// the last remove.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint cp = null;
			Guid g = new Guid(new byte[16]
			{
				93,
				50,
				227,
				12,
				24,
				218,
				57,
				72,
				163,
				90,
				244,
				251,
				105,
				140,
				57,
				33
			});
			// If the container has no connection point for this ID, this throws before
			// m_ConnectionPoint is assigned, so the next add retries Init.
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out cp);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)cp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public void add_TransactionComplete(_DOLLTalkerEvents_TransactionCompleteEventHandler h)
		{
			_DOLLTalkerEvents_SinkHelper _DOLLTalkerEvents_SinkHelper;
			int num;
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DOLLTalkerEvents_SinkHelper = new _DOLLTalkerEvents_SinkHelper();
				num = 0;
				m_ConnectionPoint.Advise(_DOLLTalkerEvents_SinkHelper, out num);
				_DOLLTalkerEvents_SinkHelper.m_dwCookie = num;
				_DOLLTalkerEvents_SinkHelper.m_TransactionCompleteDelegate = h;
				m_aEventSinkHelpers.Add(_DOLLTalkerEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		public void remove_TransactionComplete(_DOLLTalkerEvents_TransactionCompleteEventHandler h)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_DOLLTalkerEvents_SinkHelper _DOLLTalkerEvents_SinkHelper = (_DOLLTalkerEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Only the first sink whose delegate equals h is removed, so a handler
						// added twice needs two removes.
						if (_DOLLTalkerEvents_SinkHelper.m_TransactionCompleteDelegate != null && _DOLLTalkerEvents_SinkHelper.m_TransactionCompleteDelegate.Equals(h))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(_DOLLTalkerEvents_SinkHelper.m_dwCookie);
							// count was read before RemoveAt, so 1 means the list is now empty;
							// with two sinks, removing one keeps the point held.
							if (count == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		event _DOLLTalkerEvents_TransactionCompleteEventHandler _DOLLTalkerEvents_Event.TransactionComplete
		{
			add { add_TransactionComplete(value); }
			remove { remove_TransactionComplete(value); }
		}

		public _DOLLTalkerEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}

		public void Dispose()
		{
			// The clean-up of the type library's Finalize, which C# cannot call: every sink unadvised, the point released.
			if (m_ConnectionPoint != null) { foreach (_DOLLTalkerEvents_SinkHelper h in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(h.m_dwCookie); Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null; }
			GC.SuppressFinalize(this);
		}
	}
}
