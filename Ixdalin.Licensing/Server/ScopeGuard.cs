using System;
using System.Collections;

namespace Ixdalin.Licensing.Server
{
    /// <summary>
    /// Class for disposing a set of IDisposable objects together. It is meant to be used in "using" statements.
    /// </summary>
    public class ScopeGuard : IDisposable
    {
        /// <summary>
        /// ScopeGuard ist needed with this set of IDispose objects
        /// </summary>
        /// <param name="guarded">Array set of IDisposable objects need to Guard</param>
        public static ScopeGuard EnGuard(params IDisposable[] guarded)
        {
            // With no arguments the guard starts empty, and objects can be added later through
            // Guard.
            return new ScopeGuard(guarded);
        }

        /// <summary>
        /// Provides the constructor to initialize the ScopeGuard
        /// </summary>
        private ScopeGuard(params IDisposable[] disp)
        {
            guarded = new ArrayList();
            // AddRange throws if the array itself is null; null entries are accepted here but make
            // Dispose throw.
            guarded.AddRange(disp);
        }

        /// <summary>
        /// Method to be used to Guard multiple IDisposable objects after the constructor is called
        /// It will be needed when the scope guard is created and method calls are required to add IDisposable objects 
        /// to the list of guarded object
        /// </summary>
        public void Guard(IDisposable disp)
        {
            guarded.Add(disp);
        }

        /// <summary>
        /// Provide the implementation of the Idispose interface to dispose the guarded objects.
        /// The dispose will be called when the function gets out of scope due to normal cause or exception
        /// </summary>
        void IDisposable.Dispose()
        {
            // Objects are disposed in the order they were added. If one Dispose throws, the
            // remaining objects are not disposed.
            foreach (IDisposable disp in guarded)
            {
                disp.Dispose();
            }
        }

        ArrayList guarded;
    }
}
