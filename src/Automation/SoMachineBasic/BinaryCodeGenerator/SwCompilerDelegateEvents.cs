/*
 * Relays queries and notifications from the code generator to handlers attached by the host. Each
 * event is a multicast delegate field with add/remove accessors and a raise_ method that invokes
 * it. Every accessor and raise method reads and writes the fields of the static m_singleton, never
 * those of the instance it is called on, so all instances share one set of subscribers. Handlers
 * answer through a return value or by writing ref arguments. With no handler attached, a raise
 * returns 0 or false, or leaves the ref arguments as the caller passed them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace JaldeMex.Automation.SoMachineBasic.BinaryCodeGenerator
{
    class SwCompilerDelegateEvents : ISwCompilerDelegateEvents, IDisposable
    {
        /// <summary>
        /// Built when the type is first used. Because the constructor does no setup, every event
        /// field starts null and stays null until a handler is added.
        /// </summary>
        internal static SwCompilerDelegateEvents m_singleton = new SwCompilerDelegateEvents();

        public SwCompilerDelegateEvents ()
        {
        }

        // Event: OnShowMessageQuestion
        DelegateShowMessageQuestion m_OnShowMessageQuestion;

        public virtual event DelegateShowMessageQuestion OnShowMessageQuestion
        {
            add
            {
                // Delegate.Combine appends to the invocation list, so adding the same handler
                // twice makes it run twice.
                m_singleton.m_OnShowMessageQuestion = (DelegateShowMessageQuestion)Delegate.Combine(m_singleton.m_OnShowMessageQuestion, value);
            }
            remove
            {
                // Delegate.Remove takes out the last matching occurrence and returns null once the
                // list is empty, which is the state the raise null checks test for. Removing a
                // handler that was never added leaves the list unchanged.
                m_singleton.m_OnShowMessageQuestion = (DelegateShowMessageQuestion)Delegate.Remove(m_singleton.m_OnShowMessageQuestion, value);
            }
        }

        // Event: OnShowMessageQuestion.fire
        [SpecialName]
        public virtual int raise_OnShowMessageQuestion(int in_idError, string[] in_argArray, int in_btnCode, int in_errorLevel)
        {
            // With several handlers the caller receives the return value of the last one invoked.
            // With none, the result is 0, which looks the same as a handler answering 0.
            if (m_singleton.m_OnShowMessageQuestion != null)
            {
                return m_singleton.m_OnShowMessageQuestion(in_idError, in_argArray, in_btnCode, in_errorLevel);
            }
            return 0;
        }


        // Event: OnFatalError
        DelegateFatalError m_OnFatalError;

        /// <summary>
        /// This is a notification with no arguments and no result, so a fire with no subscribers
        /// simply does nothing.
        /// </summary>
        public virtual event DelegateFatalError OnFatalError
        {
            add
            {
                m_singleton.m_OnFatalError = (DelegateFatalError)Delegate.Combine(m_singleton.m_OnFatalError, value);
            }
            remove
            {
                m_singleton.m_OnFatalError = (DelegateFatalError)Delegate.Remove(m_singleton.m_OnFatalError, value);
            }
        }

        // Event: OnFatalError.fire
        [SpecialName]
        public virtual void raise_OnFatalError()
        {
            if (m_singleton.m_OnFatalError != null)
            {
                // Handlers run in the order they were added. An exception from one of them stops
                // the rest and propagates to the code that fired the event.
                m_singleton.m_OnFatalError();
            }
        }


        // Event: OnUpdateProgressBar
        DelegateUpdateProgressBar m_OnUpdateProgressBar;

        public virtual event DelegateUpdateProgressBar OnUpdateProgressBar
        {
            add
            {
                m_singleton.m_OnUpdateProgressBar = (DelegateUpdateProgressBar)Delegate.Combine(m_singleton.m_OnUpdateProgressBar, value);
            }
            remove
            {
                m_singleton.m_OnUpdateProgressBar = (DelegateUpdateProgressBar)Delegate.Remove(m_singleton.m_OnUpdateProgressBar, value);
            }
        }

        // Event: OnUpdateProgressBar.fire
        [SpecialName]
        public virtual void raise_OnUpdateProgressBar(int in_mode, int in_percentValue, int in_labelId)
        {
            // The three ints are passed to handlers as given, and no range check is applied to the
            // percent value here.
            if (m_singleton.m_OnUpdateProgressBar != null)
            {
                m_singleton.m_OnUpdateProgressBar(in_mode, in_percentValue, in_labelId);
            }
        }


        // Event: OnGetLastLocalModuleIndex
        DelegateGetLastLocalModuleIndex m_OnGetLastLocalModuleIndex;

        public virtual event DelegateGetLastLocalModuleIndex OnGetLastLocalModuleIndex
        {
            add
            {
                m_singleton.m_OnGetLastLocalModuleIndex = (DelegateGetLastLocalModuleIndex)Delegate.Combine(m_singleton.m_OnGetLastLocalModuleIndex, value);
            }
            remove
            {
                m_singleton.m_OnGetLastLocalModuleIndex = (DelegateGetLastLocalModuleIndex)Delegate.Remove(m_singleton.m_OnGetLastLocalModuleIndex, value);
            }
        }

        // Event: OnGetLastLocalModuleIndex.fire
        [SpecialName]
        public virtual int raise_OnGetLastLocalModuleIndex()
        {
            // Returns the last handler's answer when handlers are attached. If none is attached,
            // the fallback of 0 cannot be told apart from a handler returning 0.
            if (m_singleton.m_OnGetLastLocalModuleIndex != null)
            {
                return m_singleton.m_OnGetLastLocalModuleIndex();
            }
            return 0; 
        }


        // Event: OnGetConfForSpecialModule
        DelegateGetConfForSpecialModule m_OnGetConfForSpecialModule;

        public virtual event DelegateGetConfForSpecialModule OnGetConfForSpecialModule
        {
            add
            {
                m_singleton.m_OnGetConfForSpecialModule = (DelegateGetConfForSpecialModule)Delegate.Combine(m_singleton.m_OnGetConfForSpecialModule, value);
            }
            remove
            {
                m_singleton.m_OnGetConfForSpecialModule = (DelegateGetConfForSpecialModule)Delegate.Remove(m_singleton.m_OnGetConfForSpecialModule, value);
            }
        }

        // Event: OnGetConfForSpecialModule.fire
        [SpecialName]
        public virtual void raise_OnGetConfForSpecialModule(int in_moduleIndex, ref byte[] out_pConfForSpecialModule, ref int out_sizeConfForSpecialModule)
        {
            // The array and size are passed by ref through the whole invocation list. Each handler
            // sees what the previous one left, and the caller gets whatever the last handler
            // wrote. Nothing checks that the size matches the array length.
            if (m_singleton.m_OnGetConfForSpecialModule != null)
            {
                m_singleton.m_OnGetConfForSpecialModule(in_moduleIndex, ref out_pConfForSpecialModule, ref out_sizeConfForSpecialModule);
            }
        }


        // Event: OnGetConfForDigitalModule
        DelegateGetConfForDigitalModule m_OnGetConfForDigitalModule;

        public virtual event DelegateGetConfForDigitalModule OnGetConfForDigitalModule
        {
            add
            {
                m_singleton.m_OnGetConfForDigitalModule = (DelegateGetConfForDigitalModule)Delegate.Combine(m_singleton.m_OnGetConfForDigitalModule, value);
            }
            remove
            {
                m_singleton.m_OnGetConfForDigitalModule = (DelegateGetConfForDigitalModule)Delegate.Remove(m_singleton.m_OnGetConfForDigitalModule, value);
            }
        }

        // Event: OnGetConfForDigitalModule.fire
        [SpecialName]
        public virtual void raise_OnGetConfForDigitalModule(int in_moduleIndex, ref byte[] out_pConfForDigitalModule, ref int refAdress, ref int functionalLevel, ref int additionalModuleType)
        {
            // Four results come back through refs. A handler may set any of them, and the rest
            // keep the values the caller passed in.
            if (m_singleton.m_OnGetConfForDigitalModule != null)
            {
                m_singleton.m_OnGetConfForDigitalModule(in_moduleIndex, ref out_pConfForDigitalModule, ref refAdress, ref functionalLevel, ref additionalModuleType);
            }
        }


        // Event: OnGetQFallBackForSpecialModule
        DelegateGetQFallBackForSpecialModule m_OnGetQFallBackForSpecialModule;

        public virtual event DelegateGetQFallBackForSpecialModule OnGetQFallBackForSpecialModule
        {
            add
            {
                m_singleton.m_OnGetQFallBackForSpecialModule = (DelegateGetQFallBackForSpecialModule)Delegate.Combine(m_singleton.m_OnGetQFallBackForSpecialModule, value);
            }
            remove
            {
                m_singleton.m_OnGetQFallBackForSpecialModule = (DelegateGetQFallBackForSpecialModule)Delegate.Remove(m_singleton.m_OnGetQFallBackForSpecialModule, value);
            }
        }

        // Event: OnGetQFallBackForSpecialModule.fire
        [SpecialName]
        public virtual void raise_OnGetQFallBackForSpecialModule(int in_moduleIndex, ref byte[] out_pQfallback, ref int out_sizeQfallback)
        {
            // Follows the same ref contract as the special-module configuration query: keyed by
            // module index, with the array and size left untouched when nothing is attached.
            if (m_singleton.m_OnGetQFallBackForSpecialModule != null)
            {
                m_singleton.m_OnGetQFallBackForSpecialModule(in_moduleIndex, ref out_pQfallback, ref out_sizeQfallback);
            }
        }


        // Event: OnGetAppDataDirectory
        DelegateGetAppDataDirectory m_OnGetAppDataDirectory;

        public virtual event DelegateGetAppDataDirectory OnGetAppDataDirectory
        {
            add
            {
                m_singleton.m_OnGetAppDataDirectory = (DelegateGetAppDataDirectory)Delegate.Combine(m_singleton.m_OnGetAppDataDirectory, value);
            }
            remove
            {
                m_singleton.m_OnGetAppDataDirectory = (DelegateGetAppDataDirectory)Delegate.Remove(m_singleton.m_OnGetAppDataDirectory, value);
            }
        }

        // Event: OnGetAppDataDirectory.fire
        [SpecialName]
        public virtual void raise_OnGetAppDataDirectory(ref string out_w_appDataDirectory, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool in_askLogDir)
        {
            // Handlers receive in_askLogDir unchanged. The caller reads back the directory string
            // the last handler assigned, or its own initial value if none did.
            if (m_singleton.m_OnGetAppDataDirectory != null)
            {
                m_singleton.m_OnGetAppDataDirectory(ref out_w_appDataDirectory, in_askLogDir);
            }
        }


        // Event: OnGetModbusDrvPath
        DelegateGetModbusDrvPath m_OnGetModbusDrvPath;

        public virtual event DelegateGetModbusDrvPath OnGetModbusDrvPath
        {
            add
            {
                m_singleton.m_OnGetModbusDrvPath = (DelegateGetModbusDrvPath)Delegate.Combine(m_singleton.m_OnGetModbusDrvPath, value);
            }
            remove
            {
                m_singleton.m_OnGetModbusDrvPath = (DelegateGetModbusDrvPath)Delegate.Remove(m_singleton.m_OnGetModbusDrvPath, value);
            }
        }

        // Event: OnGetModbusDrvPath.fire
        [SpecialName]
        public virtual void raise_OnGetModbusDrvPath(ref string out_modbusDrvPath)
        {
            // The path string passes through the invocation list. With no subscriber, the caller
            // must cope with its own initial value, which may be null.
            if (m_singleton.m_OnGetModbusDrvPath != null)
            {
                m_singleton.m_OnGetModbusDrvPath(ref out_modbusDrvPath);
            }
        }


        // Event: OnGetShowComLog
        DelegateGetShowComLog m_OnGetShowComLog;

        public virtual event DelegateGetShowComLog OnGetShowComLog
        {
            add
            {
                m_singleton.m_OnGetShowComLog = (DelegateGetShowComLog)Delegate.Combine(m_singleton.m_OnGetShowComLog, value);
            }
            remove
            {
                m_singleton.m_OnGetShowComLog = (DelegateGetShowComLog)Delegate.Remove(m_singleton.m_OnGetShowComLog, value);
            }
        }

        // Event: OnGetShowComLog.fire
        [SpecialName]
        public virtual void raise_OnGetShowComLog(ref bool out_isShowComLog)
        {
            // Because the flag is passed by ref, handlers also read the caller's current value
            // before deciding whether to overwrite it.
            if (m_singleton.m_OnGetShowComLog != null)
            {
                m_singleton.m_OnGetShowComLog(ref out_isShowComLog);
            }
        }


        // Event: OnGetGetDisplayBuffer
        DelegateGetDisplayBuffer m_OnGetGetDisplayBuffer;

        /// <summary>
        /// The event and field names differ from the delegate type name, so subscribers attach
        /// through OnGetGetDisplayBuffer even though the type is DelegateGetDisplayBuffer.
        /// </summary>
        public virtual event DelegateGetDisplayBuffer OnGetGetDisplayBuffer
        {
            add
            {
                m_singleton.m_OnGetGetDisplayBuffer = (DelegateGetDisplayBuffer)Delegate.Combine(m_singleton.m_OnGetGetDisplayBuffer, value);
            }
            remove
            {
                m_singleton.m_OnGetGetDisplayBuffer = (DelegateGetDisplayBuffer)Delegate.Remove(m_singleton.m_OnGetGetDisplayBuffer, value);
            }
        }

        // Event: OnGetGetDisplayBuffer.fire
        [SpecialName]
        public virtual void raise_OnGetGetDisplayBuffer(UInt32 in_applicationStartAddress, UInt32 in_confStartAddress, UInt32 in_memoryStartAddress, ref byte[] out_pApplicationBuffer, ref int out_applicationBufferSize, ref byte[] out_pConfigurationBuffer, ref int out_configurationBufferSize, ref byte[] out_pMemoryBuffer, ref int out_memoryBufferSize)
        {
            // The three start addresses go in by value, and handlers return three buffer and size
            // pairs through refs. Any pair a handler leaves alone keeps the caller's array
            // reference and size.
            if (m_singleton.m_OnGetGetDisplayBuffer != null)
            {
                m_singleton.m_OnGetGetDisplayBuffer(in_applicationStartAddress, in_confStartAddress, in_memoryStartAddress, ref out_pApplicationBuffer, ref out_applicationBufferSize, ref out_pConfigurationBuffer, ref out_configurationBufferSize, ref out_pMemoryBuffer, ref out_memoryBufferSize);
            }
        }


        // Event: OnGetIsFamilyActivated
        DelegateGetIsFamilyActivated m_OnGetIsFamilyActivated;

        public virtual event DelegateGetIsFamilyActivated OnGetIsFamilyActivated
        {
            add
            {
                m_singleton.m_OnGetIsFamilyActivated = (DelegateGetIsFamilyActivated)Delegate.Combine(m_singleton.m_OnGetIsFamilyActivated, value);
            }
            remove
            {
                m_singleton.m_OnGetIsFamilyActivated = (DelegateGetIsFamilyActivated)Delegate.Remove(m_singleton.m_OnGetIsFamilyActivated, value);
            }
        }

        // Event: OnGetIsFamilyActivated.fire
        [SpecialName]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool raise_OnGetIsFamilyActivated(int in_productFamily)
        {
            // With several handlers only the last one's answer is returned. With none, every
            // product family reads as not activated.
            if (m_singleton.m_OnGetIsFamilyActivated != null)
            {
                return m_singleton.m_OnGetIsFamilyActivated(in_productFamily);
            }
            return false; 
        }


        // Event: OnGetSmbLanguage
        DelegateGetSmbLanguage m_OnGetSmbLanguage;

        public virtual event DelegateGetSmbLanguage OnGetSmbLanguage
        {
            add
            {
                m_singleton.m_OnGetSmbLanguage = (DelegateGetSmbLanguage)Delegate.Combine(m_singleton.m_OnGetSmbLanguage, value);
            }
            remove
            {
                m_singleton.m_OnGetSmbLanguage = (DelegateGetSmbLanguage)Delegate.Remove(m_singleton.m_OnGetSmbLanguage, value);
            }
        }

        // Event: OnGetSmbLanguage.fire
        [SpecialName]
        public virtual void raise_OnGetSmbLanguage(ref string out_smbLanguage)
        {
            // The language string is replaced only if a handler assigns it. Otherwise it keeps the
            // value the caller passed in.
            if (m_singleton.m_OnGetSmbLanguage != null)
            {
                m_singleton.m_OnGetSmbLanguage(ref out_smbLanguage);
            }
        }


        // Event: OnGetCatalogPath
        DelegateGetCatalogPath m_OnGetCatalogPath;

        public virtual event DelegateGetCatalogPath OnGetCatalogPath
        {
            add
            {
                m_singleton.m_OnGetCatalogPath = (DelegateGetCatalogPath)Delegate.Combine(m_singleton.m_OnGetCatalogPath, value);
            }
            remove
            {
                m_singleton.m_OnGetCatalogPath = (DelegateGetCatalogPath)Delegate.Remove(m_singleton.m_OnGetCatalogPath, value);
            }
        }

        // Event: OnGetCatalogPath.fire
        [SpecialName]
        public virtual void raise_OnGetCatalogPath(ref string out_catalogPath)
        {
            // Works the same way as the other string queries: the last assignment made by a
            // handler is what the caller sees.
            if (m_singleton.m_OnGetCatalogPath != null)
            {
                m_singleton.m_OnGetCatalogPath(ref out_catalogPath);
            }
        }


        // Event: OnGetDefaultPlc
        DelegateGetDefaultPlc m_OnGetDefaultPlc;

        public virtual event DelegateGetDefaultPlc OnGetDefaultPlc
        {
            add
            {
                m_singleton.m_OnGetDefaultPlc = (DelegateGetDefaultPlc)Delegate.Combine(m_singleton.m_OnGetDefaultPlc, value);
            }
            remove
            {
                m_singleton.m_OnGetDefaultPlc = (DelegateGetDefaultPlc)Delegate.Remove(m_singleton.m_OnGetDefaultPlc, value);
            }
        }

        // Event: OnGetDefaultPlc.fire
        [SpecialName]
        public virtual void raise_OnGetDefaultPlc(ref string out_defaultPlcPartNumber, ref UInt16 out_defaultPlcHardwareId)
        {
            // The part number and the hardware id come back as separate refs, and a handler may
            // set one without the other.
            if (m_singleton.m_OnGetDefaultPlc != null)
            {
                m_singleton.m_OnGetDefaultPlc(ref out_defaultPlcPartNumber, ref out_defaultPlcHardwareId);
            }
        }


        // Event: OnGetUmasRequestTimeout
        DelegateGetUmasRequestTimeout m_OnGetUmasRequestTimeout;

        public virtual event DelegateGetUmasRequestTimeout OnGetUmasRequestTimeout
        {
            add
            {
                m_singleton.m_OnGetUmasRequestTimeout = (DelegateGetUmasRequestTimeout)Delegate.Combine(m_singleton.m_OnGetUmasRequestTimeout, value);
            }
            remove
            {
                m_singleton.m_OnGetUmasRequestTimeout = (DelegateGetUmasRequestTimeout)Delegate.Remove(m_singleton.m_OnGetUmasRequestTimeout, value);
            }
        }

        // Event: OnGetUmasRequestTimeout.fire
        [SpecialName]
        public virtual void raise_OnGetUmasRequestTimeout(int in_umasRequestCode, ref int out_timeoutSec, ref int out_timeoutUSec)
        {
            // in_umasRequestCode tells the handler which request the timeout is for. The two
            // timeout ints come back through refs and stay as the caller set them when nothing is
            // attached.
            if (m_singleton.m_OnGetUmasRequestTimeout != null)
            {
                m_singleton.m_OnGetUmasRequestTimeout(in_umasRequestCode, ref out_timeoutSec, ref out_timeoutUSec);
            }
        }


        // Event: OnGetMakeConnectionTimeout
        DelegateGetMakeConnectionTimeout m_OnGetMakeConnectionTimeout;

        public virtual event DelegateGetMakeConnectionTimeout OnGetMakeConnectionTimeout
        {
            add
            {
                m_singleton.m_OnGetMakeConnectionTimeout = (DelegateGetMakeConnectionTimeout)Delegate.Combine(m_singleton.m_OnGetMakeConnectionTimeout, value);
            }
            remove
            {
                m_singleton.m_OnGetMakeConnectionTimeout = (DelegateGetMakeConnectionTimeout)Delegate.Remove(m_singleton.m_OnGetMakeConnectionTimeout, value);
            }
        }

        // Event: OnGetMakeConnectionTimeout.fire
        [SpecialName]
        public virtual void raise_OnGetMakeConnectionTimeout(ref int out_timeoutSec, ref int out_timeoutUSec)
        {
            // Works like the UMAS timeout query but takes no request code, so one pair of values
            // covers every connection attempt.
            if (m_singleton.m_OnGetMakeConnectionTimeout != null)
            {
                m_singleton.m_OnGetMakeConnectionTimeout(ref out_timeoutSec, ref out_timeoutUSec);
            }
        }


        // Event: OnGetFallbackEthIp
        DelegateGetFallbackEthIp m_OnGetFallbackEthIp;

        public virtual event DelegateGetFallbackEthIp OnGetFallbackEthIp
        {
            add
            {
                m_singleton.m_OnGetFallbackEthIp = (DelegateGetFallbackEthIp)Delegate.Combine(m_singleton.m_OnGetFallbackEthIp, value);
            }
            remove
            {
                m_singleton.m_OnGetFallbackEthIp = (DelegateGetFallbackEthIp)Delegate.Remove(m_singleton.m_OnGetFallbackEthIp, value);
            }
        }

        // Event: OnGetFallbackEthIp.fire
        [SpecialName]
        public virtual void raise_OnGetFallbackEthIp(ref byte[] out_pQfallback, ref int out_sizeQfallback)
        {
            // Uses the same buffer and size parameter names as the Q fallback query but takes no
            // module index.
            if (m_singleton.m_OnGetFallbackEthIp != null)
            {
                m_singleton.m_OnGetFallbackEthIp(ref out_pQfallback, ref out_sizeQfallback);
            }
        }


        // Event: OnGetFallbackModbusMapping
        DelegateGetFallbackModbusMapping m_OnGetFallbackModbusMapping;

        public virtual event DelegateGetFallbackModbusMapping OnGetFallbackModbusMapping
        {
            add
            {
                m_singleton.m_OnGetFallbackModbusMapping = (DelegateGetFallbackModbusMapping)Delegate.Combine(m_singleton.m_OnGetFallbackModbusMapping, value);
            }
            remove
            {
                m_singleton.m_OnGetFallbackModbusMapping = (DelegateGetFallbackModbusMapping)Delegate.Remove(m_singleton.m_OnGetFallbackModbusMapping, value);
            }
        }

        // Event: OnGetFallbackModbusMapping.fire
        [SpecialName]
        public virtual void raise_OnGetFallbackModbusMapping(ref byte[] out_pQfallback, ref int out_sizeQfallback)
        {
            // Uses the same ref buffer and size contract as the EtherNet/IP fallback query above.
            if (m_singleton.m_OnGetFallbackModbusMapping != null)
            {
                m_singleton.m_OnGetFallbackModbusMapping(ref out_pQfallback, ref out_sizeQfallback);
            }
        }


        // Event: OnGetSmsCommandBuffer
        DelegateGetSmsCommandBuffer m_OnGetSmsCommandBuffer;

        public virtual event DelegateGetSmsCommandBuffer OnGetSmsCommandBuffer
        {
            add
            {
                m_singleton.m_OnGetSmsCommandBuffer = (DelegateGetSmsCommandBuffer)Delegate.Combine(m_singleton.m_OnGetSmsCommandBuffer, value);
            }
            remove
            {
                m_singleton.m_OnGetSmsCommandBuffer = (DelegateGetSmsCommandBuffer)Delegate.Remove(m_singleton.m_OnGetSmsCommandBuffer, value);
            }
        }

        // Event: OnGetSmsCommandBuffer.fire
        [SpecialName]
        public virtual void raise_OnGetSmsCommandBuffer(ref UInt16[] out_encodingAndLen, ref byte[] out_pSmsCommandBuffer, ref int out_sizeSmsCommandBuffer)
        {
            // A handler may replace the whole out_encodingAndLen array reference rather than
            // filling the existing one. The caller should read the array back after the call, not
            // keep the one it passed in.
            if (m_singleton.m_OnGetSmsCommandBuffer != null)
            {
                m_singleton.m_OnGetSmsCommandBuffer(ref out_encodingAndLen, ref out_pSmsCommandBuffer, ref out_sizeSmsCommandBuffer);
            }
        }


        // Event: OnGetSmsMessageBuffer
        DelegateGetSmsMessageBuffer m_OnGetSmsMessageBuffer;

        public virtual event DelegateGetSmsMessageBuffer OnGetSmsMessageBuffer
        {
            add
            {
                m_singleton.m_OnGetSmsMessageBuffer = (DelegateGetSmsMessageBuffer)Delegate.Combine(m_singleton.m_OnGetSmsMessageBuffer, value);
            }
            remove
            {
                m_singleton.m_OnGetSmsMessageBuffer = (DelegateGetSmsMessageBuffer)Delegate.Remove(m_singleton.m_OnGetSmsMessageBuffer, value);
            }
        }

        // Event: OnGetSmsMessageBuffer.fire
        [SpecialName]
        public virtual void raise_OnGetSmsMessageBuffer(ref UInt16[] out_encodingAndLen, ref byte[] out_pSmsMessageBuffer, ref int out_sizeSmsMessageBuffer)
        {
            // Has the same three-ref shape as the SMS command buffer query, and each ref keeps the
            // caller's value when no handler sets it.
            if (m_singleton.m_OnGetSmsMessageBuffer != null)
            {
                m_singleton.m_OnGetSmsMessageBuffer(ref out_encodingAndLen, ref out_pSmsMessageBuffer, ref out_sizeSmsMessageBuffer);
            }
        }


        // Event: OnGetSmsPhoneBuffer
        DelegateGetSmsPhoneBuffer m_OnGetSmsPhoneBuffer;

        public virtual event DelegateGetSmsPhoneBuffer OnGetSmsPhoneBuffer
        {
            add
            {
                m_singleton.m_OnGetSmsPhoneBuffer = (DelegateGetSmsPhoneBuffer)Delegate.Combine(m_singleton.m_OnGetSmsPhoneBuffer, value);
            }
            remove
            {
                m_singleton.m_OnGetSmsPhoneBuffer = (DelegateGetSmsPhoneBuffer)Delegate.Remove(m_singleton.m_OnGetSmsPhoneBuffer, value);
            }
        }

        // Event: OnGetSmsPhoneBuffer.fire
        [SpecialName]
        public virtual void raise_OnGetSmsPhoneBuffer(ref byte[] out_pSmsPhoneBuffer, ref int out_sizeSmsPhoneBuffer)
        {
            // Has only a buffer and a size, and no encoding array like the other two SMS queries.
            if (m_singleton.m_OnGetSmsPhoneBuffer != null)
            {
                m_singleton.m_OnGetSmsPhoneBuffer(ref out_pSmsPhoneBuffer, ref out_sizeSmsPhoneBuffer);
            }
        }


        // Event: OnSetCatalogVersion
        DelegateSetCatalogVersion m_OnSetCatalogVersion;

        public virtual event DelegateSetCatalogVersion OnSetCatalogVersion
        {
            add
            {
                m_singleton.m_OnSetCatalogVersion = (DelegateSetCatalogVersion)Delegate.Combine(m_singleton.m_OnSetCatalogVersion, value);
            }
            remove
            {
                m_singleton.m_OnSetCatalogVersion = (DelegateSetCatalogVersion)Delegate.Remove(m_singleton.m_OnSetCatalogVersion, value);
            }
        }

        // Event: OnSetCatalogVersion.fire
        [SpecialName]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool raise_OnSetCatalogVersion(UInt16 in_fctLevel, ref UInt16 out_oldFctLevel)
        {
            // The new level goes in by value and the previous one is read back through
            // out_oldFctLevel. When no handler is attached, the result is false and
            // out_oldFctLevel is left untouched.
            if (m_singleton.m_OnSetCatalogVersion != null)
            {
                return m_singleton.m_OnSetCatalogVersion(in_fctLevel, ref out_oldFctLevel);
            }
            return false; 
        }


        /// <summary>
        /// Empty, so disposing any instance releases nothing and leaves every handler attached to
        /// m_singleton.
        /// </summary>
        protected virtual void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            // The call runs the virtual overload, letting a subclass add cleanup without changing
            // this public entry point.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
