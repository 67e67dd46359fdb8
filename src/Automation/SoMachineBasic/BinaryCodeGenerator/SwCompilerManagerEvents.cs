/*
 * Keeps the two process-wide event hubs for compiler callbacks and catalog lookups in static
 * fields, behind a private constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator
{
    public class SwCompilerManagerEvents : IDisposable
    {
        public static ISwCompilerDelegateEvents CompilerDelegate = new SwCompilerDelegateEvents();
        /// <summary>
        /// Although this is a fresh instance, its events and raise_ methods act on
        /// SwCompilerDelegateCatalogEvents.m_singleton, so it shares handlers with every instance.
        /// </summary>
        public static ISwCompilerDelegateCatalogEvents CompilerCatalogDelegate = new SwCompilerDelegateCatalogEvents();
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private SwCompilerManagerEvents()
        {
        }
    }
}
