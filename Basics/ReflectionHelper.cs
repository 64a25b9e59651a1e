/*
 * Reads and writes fields and properties, finds events and invokes methods on any object by member
 * name through reflection. Each method starts at the object's runtime type and climbs BaseType
 * until a matching member appears, then acts on the given instance. By default the search covers
 * instance, static, public and non-public members.
 */
using System.Reflection;
using System.Windows.Forms;
using System;

// Implement Reflection methods for simplifier access to privates (improvised)
namespace Basics
{
    public class ReflectionHelper
    {
        /// <summary>
        /// Private, so no instance is made; every member is static and takes the target object as
        /// its first argument.
        /// </summary>
        private ReflectionHelper()
        {
        }

        public static object GetField(
            object o,
            string name,
            BindingFlags flags
                = BindingFlags.Instance | BindingFlags.Static
                | BindingFlags.Public | BindingFlags.NonPublic)
        {
            // The search starts at the runtime type of o, not at the type declared at the call
            // site.
            Type t = o.GetType();
            FieldInfo fi = t.GetField(name, flags);
            // Private fields of a base class are not found through a derived type, so each pass
            // moves one level up. If no type in the chain has the name, t becomes null past Object
            // and the next call throws NullReferenceException.
            while (fi == null)
            {
                t = t.BaseType;
                fi = t.GetField(name, flags);
            }

            return fi.GetValue(o);
        }

        public static void SetField(
            object o,
            string name,
            object value,
            BindingFlags flags
                = BindingFlags.Instance | BindingFlags.Static
                | BindingFlags.Public | BindingFlags.NonPublic)
        {
            Type t = o.GetType();
            FieldInfo fi = t.GetField(name, flags);
            while (fi == null)
            {
                t = t.BaseType;
                fi = t.GetField(name, flags);
            }
            fi.SetValue(o, value);
        }

        /// <summary>
        /// index goes to PropertyInfo.GetValue: leave it null for ordinary properties, or pass the
        /// argument values for an indexer.
        /// </summary>
        public static object GetProperty(
            object o,
            string name,
            BindingFlags flags
                = BindingFlags.Instance | BindingFlags.Static
                | BindingFlags.Public | BindingFlags.NonPublic,
            object[] index = null)
        {
            Type t = o.GetType();
            PropertyInfo pi = t.GetProperty(name, flags);
            while (pi == null)
            {
                t = t.BaseType;
                pi = t.GetProperty(name, flags);
            }
            return pi.GetValue(o, index);
        }

        public static void SetProperty(
            object o,
            string name,
            object value,
            BindingFlags flags
                = BindingFlags.Instance | BindingFlags.Static
                | BindingFlags.Public | BindingFlags.NonPublic,
            object[] index = null)
        {
            Type t = o.GetType();
            PropertyInfo pi = t.GetProperty(name, flags);
            while (pi == null)
            {
                t = t.BaseType;
                pi = t.GetProperty(name, flags);
            }
            pi.SetValue(o, value, index);
        }

        public static EventInfo GetEvent(
            object o,
            string name,
            BindingFlags flags
                = BindingFlags.Instance | BindingFlags.Static
                | BindingFlags.Public | BindingFlags.NonPublic)
        {
            Type t = o.GetType();
            EventInfo ei = t.GetEvent(name, flags);
            while (ei == null)
            {
                t = t.BaseType;
                ei = t.GetEvent(name, flags);
            }
            return ei;
        }

        /// <summary>
        /// GetMethod matches by name only, so a type level holding two overloads of that name
        /// throws AmbiguousMatchException. parameters stays null for a method without arguments.
        /// </summary>
        public static object InvokeMethod(
            object o,
            string name,
            object[] parameters = null,
            BindingFlags flags
                = BindingFlags.Instance | BindingFlags.Static
                | BindingFlags.Public | BindingFlags.NonPublic)
        {
            Type t = o.GetType();

            MethodInfo mi = t.GetMethod(name, flags);

            while (mi == null)
            {
                t = t.BaseType;
                mi = t.GetMethod(name, flags);
            }

            return mi.Invoke(o, parameters);
        }
    }
}
