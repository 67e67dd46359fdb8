/*
 * Acts as a shared hub for seven catalog lookup callbacks. Handlers are subscribed through the
 * events, and callers query values through the matching raise_ methods, which invoke those
 * handlers and pass back their bool result and ref output. Every add, remove and raise goes
 * through the static m_singleton rather than this, so all instances share one set of handler
 * lists. Each raise_ method returns false and leaves its ref argument as passed when no handler is
 * subscribed, so lookups can only succeed once a handler has been added.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator;

namespace JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator
{
  internal class SwCompilerDelegateCatalogEvents : ISwCompilerDelegateCatalogEvents, IDisposable
  {
    /// <summary>
    /// Created when the type is first initialised; the accessors and raise_ methods on any instance
    /// read and write only this object's fields, so the same fields on other instances stay null.
    /// </summary>
    internal static SwCompilerDelegateCatalogEvents m_singleton = new SwCompilerDelegateCatalogEvents();
    /// <summary>
    /// Null until the first handler is added; Delegate.Combine(null, h) simply returns h, so no
    /// separate empty case is needed.
    /// </summary>
    private DelegateGetUshortProperty m_OnGetUshortProperty;

    public virtual event DelegateGetUshortProperty OnGetUshortProperty
    {
      add
      {
        SwCompilerDelegateCatalogEvents singleton = SwCompilerDelegateCatalogEvents.m_singleton;
        // Combine appends to the invocation list, so adding the same handler twice makes it run
        // twice per raise.
        singleton.m_OnGetUshortProperty = (DelegateGetUshortProperty) System.Delegate.Combine(singleton.m_OnGetUshortProperty, value);
      }
      remove
      {
        SwCompilerDelegateCatalogEvents singleton = SwCompilerDelegateCatalogEvents.m_singleton;
        // Remove drops the last matching entry, leaves the list unchanged if the handler was never
        // added, and yields null once the list is empty, which makes the raise method return false
        // again.
        singleton.m_OnGetUshortProperty = (DelegateGetUshortProperty) System.Delegate.Remove(singleton.m_OnGetUshortProperty, value);
      }
    }

    private DelegateGetStringProperty m_OnGetStringProperty;

    public virtual event DelegateGetStringProperty OnGetStringProperty
    {
      add
      {
        SwCompilerDelegateCatalogEvents singleton = SwCompilerDelegateCatalogEvents.m_singleton;
        singleton.m_OnGetStringProperty = (DelegateGetStringProperty) System.Delegate.Combine(singleton.m_OnGetStringProperty, value);
      }
      remove
      {
        SwCompilerDelegateCatalogEvents singleton = SwCompilerDelegateCatalogEvents.m_singleton;
        singleton.m_OnGetStringProperty = (DelegateGetStringProperty) System.Delegate.Remove(singleton.m_OnGetStringProperty, value);
      }
    }

    private DelegateGetBoolProperty m_OnGetBoolProperty;

    public virtual event DelegateGetBoolProperty OnGetBoolProperty
    {
      add
      {
        SwCompilerDelegateCatalogEvents singleton = SwCompilerDelegateCatalogEvents.m_singleton;
        singleton.m_OnGetBoolProperty = (DelegateGetBoolProperty) System.Delegate.Combine(singleton.m_OnGetBoolProperty, value);
      }
      remove
      {
        SwCompilerDelegateCatalogEvents singleton = SwCompilerDelegateCatalogEvents.m_singleton;
        singleton.m_OnGetBoolProperty = (DelegateGetBoolProperty) System.Delegate.Remove(singleton.m_OnGetBoolProperty, value);
      }
    }

    private DelegateGetUlongProperty m_OnGetUlongProperty;

    public virtual event DelegateGetUlongProperty OnGetUlongProperty
    {
      add
      {
        SwCompilerDelegateCatalogEvents singleton = SwCompilerDelegateCatalogEvents.m_singleton;
        singleton.m_OnGetUlongProperty = (DelegateGetUlongProperty) System.Delegate.Combine(singleton.m_OnGetUlongProperty, value);
      }
      remove
      {
        SwCompilerDelegateCatalogEvents singleton = SwCompilerDelegateCatalogEvents.m_singleton;
        singleton.m_OnGetUlongProperty = (DelegateGetUlongProperty) System.Delegate.Remove(singleton.m_OnGetUlongProperty, value);
      }
    }

    private DelegateGetIntProperty m_OnGetIntProperty;

    public virtual event DelegateGetIntProperty OnGetIntProperty
    {
      add
      {
        SwCompilerDelegateCatalogEvents singleton = SwCompilerDelegateCatalogEvents.m_singleton;
        singleton.m_OnGetIntProperty = (DelegateGetIntProperty) System.Delegate.Combine(singleton.m_OnGetIntProperty, value);
      }
      remove
      {
        SwCompilerDelegateCatalogEvents singleton = SwCompilerDelegateCatalogEvents.m_singleton;
        singleton.m_OnGetIntProperty = (DelegateGetIntProperty) System.Delegate.Remove(singleton.m_OnGetIntProperty, value);
      }
    }

    private DelegateGetEquipIds m_OnGetEquipIds;

    public virtual event DelegateGetEquipIds OnGetEquipIds
    {
      add
      {
        SwCompilerDelegateCatalogEvents singleton = SwCompilerDelegateCatalogEvents.m_singleton;
        singleton.m_OnGetEquipIds = (DelegateGetEquipIds) System.Delegate.Combine(singleton.m_OnGetEquipIds, value);
      }
      remove
      {
        SwCompilerDelegateCatalogEvents singleton = SwCompilerDelegateCatalogEvents.m_singleton;
        singleton.m_OnGetEquipIds = (DelegateGetEquipIds) System.Delegate.Remove(singleton.m_OnGetEquipIds, value);
      }
    }

    private DelegateLookupDevice m_OnLookupDevice;

    public virtual event DelegateLookupDevice OnLookupDevice
    {
      add
      {
        SwCompilerDelegateCatalogEvents singleton = SwCompilerDelegateCatalogEvents.m_singleton;
        singleton.m_OnLookupDevice = (DelegateLookupDevice) System.Delegate.Combine(singleton.m_OnLookupDevice, value);
      }
      remove
      {
        SwCompilerDelegateCatalogEvents singleton = SwCompilerDelegateCatalogEvents.m_singleton;
        singleton.m_OnLookupDevice = (DelegateLookupDevice) System.Delegate.Remove(singleton.m_OnLookupDevice, value);
      }
    }

    /// <summary>
    /// The one-byte return marshalling only matters when this method is reached through interop;
    /// managed callers see a plain bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool raise_OnGetUshortProperty(string in_reference, string in_property, ref ushort out_value)
    {
      // With no handler, the method returns false and out_value keeps whatever the caller put in
      // it.
      if (m_singleton.m_OnGetUshortProperty != null)
      {
        // With several handlers, each runs in subscription order, sees the ref value left by the
        // one before, and only the last return value comes back; e.g. if the first sets 5 and
        // returns true and the second returns false without touching the value, the caller gets 5
        // and false.
        return m_singleton.m_OnGetUshortProperty(in_reference, in_property, ref out_value);
      }
      else
      {
        return false;
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool raise_OnGetStringProperty(string in_reference, string in_property, ref string out_value)
    {
      if (m_singleton.m_OnGetStringProperty != null)
      {
        return m_singleton.m_OnGetStringProperty(in_reference, in_property, ref out_value);
      }
      else
      {
        return false;
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool raise_OnGetBoolProperty(string in_reference, string in_property, ref bool out_value)
    {
      if (m_singleton.m_OnGetBoolProperty != null)
      {
        return m_singleton.m_OnGetBoolProperty(in_reference, in_property, ref out_value);
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// The ref value here is a 32-bit uint, matching DelegateGetUlongProperty.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool raise_OnGetUlongProperty(string in_reference, string in_property, ref uint out_value)
    {
      if (m_singleton.m_OnGetUlongProperty != null)
      {
        return m_singleton.m_OnGetUlongProperty(in_reference, in_property, ref out_value);
      }
      else
      {
        return false;
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool raise_OnGetIntProperty(string in_reference, string in_property, ref int out_value)
    {
      if (m_singleton.m_OnGetIntProperty != null)
      {
        return m_singleton.m_OnGetIntProperty(in_reference, in_property, ref out_value);
      }
      else
      {
        return false;
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool raise_OnGetEquipIds(string in_equipType, ref string[] out_references)
    {
      if (m_singleton.m_OnGetEquipIds != null)
      {
        // The array reference itself is passed by ref, so a handler may replace it with a new
        // array of any length, or with null.
        return m_singleton.m_OnGetEquipIds(in_equipType, ref out_references);
      }
      else
      {
        return false;
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool raise_OnLookupDevice(string in_equipType, ushort in_typeValue, ref string out_device)
    {
      if (m_singleton.m_OnLookupDevice != null)
      {
        // Both inputs go to the handler unchanged; only out_device and the bool result come back.
        return m_singleton.m_OnLookupDevice(in_equipType, in_typeValue, ref out_device);
      }
      else
      {
        return false;
      }
    }


    /// <summary>
    /// Holds nothing to release; disposing does not unsubscribe any handler stored on m_singleton.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }
    public void Dispose()
    {
      this.Dispose(true);
      // Runs after Dispose(true) so that a derived class's override has already done its cleanup.
      System.GC.SuppressFinalize(this);
    }
  }
}
