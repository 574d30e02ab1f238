/*
 * Declares a contract that looks up a class member by name and returns it through an out
 * parameter, plus delegate signatures for free-notification, class-naming and finalization
 * callbacks.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi.Compatibility;
 
namespace Borland.Delphi.System
{
    public interface IProxySystemSupport
    {
        bool GetMethodAddress([TAliasType(typeof(TClass))]TClass AClass, [In]string AName, out MemberInfo ACode);
    }    
    public delegate void TVCLFreeNotify(object AInstance);
    public delegate string TVCLGetClassName(Type AType, string ASuggestedName);
    public delegate void _FinalizeHandler();
}
