/*
 * Supplies the My-namespace support classes: a computer object built on the Visual Basic Computer
 * class, an empty application object, and a factory that returns one live default instance per
 * form type. The factory records each form type under construction in a shared table, so a form
 * whose constructor asks for its own default instance fails at once instead of recursing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace BouquetEditorSuite.My
{
    internal static partial class MyProject
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class MyComputer : Microsoft.VisualBasic.Devices.Computer
        {
            [DebuggerHidden]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public MyComputer()
            {
            }
        }

        // Start is the application object; My.Application only has to exist.
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class MyApplication
        {
            [DebuggerHidden]
            public MyApplication()
            {
            }
        }

        internal sealed partial class MyForms
        {
            // Returns the default instance, creating a new form when there is none or it was disposed.
            [DebuggerHidden]
            private static T Create__Instance__<T>(T instance) where T : Form, new()
            {
                if (instance != null && !instance.IsDisposed)
                {
                    return instance;
                }
                // The table is created lazily on first use, and a type still listed here means its
                // own constructor is running.
                if (m_FormBeingCreated != null)
                {
                    if (m_FormBeingCreated.ContainsKey(typeof(T)))
                    {
                        throw new InvalidOperationException("The form referred to itself during construction from a default instance, which led to infinite recursion.");
                    }
                }
                else
                {
                    m_FormBeingCreated = new Hashtable();
                }
                // Add cannot meet a duplicate key here because the check above has already thrown
                // for one.
                m_FormBeingCreated.Add(typeof(T), null);
                try
                {
                    return new T();
                }
                catch (TargetInvocationException ex) when (ex.InnerException != null)
                {
                    // Rethrows the constructor's own exception rather than the reflection wrapper
                    // around it.
                    throw ex.InnerException;
                }
                finally
                {
                    // Runs even when the constructor throws, so the type is unlisted and a later
                    // call can try again.
                    m_FormBeingCreated.Remove(typeof(T));
                }
            }
        }
    }
}
