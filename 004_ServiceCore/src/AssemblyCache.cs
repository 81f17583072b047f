/*
 * Collects the types of loaded assemblies and answers queries for the types assignable to a given
 * type. AddAssembly records each assembly's types twice: in a per-assembly dictionary and in one
 * flat list. GetInheritedTypes filters one of these lists lazily. GlobalAssemblyCache builds one
 * shared instance, on first access, from the assemblies loaded in the current AppDomain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ServiceCore
{
  public sealed class AssemblyCache
  {
    private Dictionary<Assembly, List<Type>> _assemblyTypes;
    private List<Type> _allTypes;
    public List<Type> AllTypes { get { return _allTypes; } }

    public AssemblyCache()
    {
      _assemblyTypes = new Dictionary<Assembly, List<Type>>();
      _allTypes = new List<Type>();
    }

    public void AddAssembly(Assembly asm)
    {
      // An assembly that is already recorded is skipped, so its types never appear twice in the
      // flat list. If GetTypes throws, the exception is swallowed and nothing is recorded, so a
      // later call tries that assembly again.
      if (_assemblyTypes.ContainsKey(asm) == false)
      {
        try
        {
          List<Type> typeList = new List<Type>(asm.GetTypes());
          _assemblyTypes.Add(asm, typeList);
          _allTypes.AddRange(typeList);
        }
        catch { }
      }
    }

    public void AddAssembly<T>()
    {
      AddAssembly(typeof(T).Assembly);
    }

    public void AddAllAssemblies()
    {
      foreach(Assembly asm in AppDomain.CurrentDomain.GetAssemblies()) {
        AddAssembly(asm);
      }
    }

    public IEnumerable<Type> GetInheritedTypes<T>(bool includeSelf = true, bool includeAbstract = false)
    {
      return GetInheritedTypes<T>(null, includeSelf, includeAbstract);
    }

    /// <summary>
    /// The filter runs only when the result is enumerated, so types added before enumeration are
    /// included. A non-null asm must already have been added, or the dictionary lookup throws
    /// KeyNotFoundException on the first MoveNext. Example: for an abstract T with the defaults
    /// (includeSelf true, includeAbstract false), T itself is not yielded.
    /// </summary>
    public IEnumerable<Type> GetInheritedTypes<T>(Assembly asm, bool includeSelf = true, bool includeAbstract = false)
    {
      Type type = typeof(T);

      if (includeSelf && (type.IsAbstract == false || includeAbstract == true)) { yield return type; }
      IEnumerable<Type> typeList = (asm == null) ? _allTypes : _assemblyTypes[asm];

      if (includeAbstract == true)
      {
        foreach (Type t in typeList.Where(e => { return (type.IsAssignableFrom(e) == true && type != e); }))
        {
          yield return t;
        }
      }
      else
      {
        foreach (Type t in typeList.Where(e => { return (type.IsAssignableFrom(e) == true && type != e && e.IsAbstract == false); }))
        {
          yield return t;
        }
      }
    }

    /// <summary>
    /// Same filtering as the generic overload, but the base type is given at run time; a null asm
    /// searches every recorded type.
    /// </summary>
    public IEnumerable<Type> GetInheritedTypes(Assembly asm, Type type, bool includeSelf = true, bool includeAbstract = false)     {
      if (includeSelf && (type.IsAbstract == false || includeAbstract == true)) { yield return type; }
      IEnumerable<Type> typeList = (asm == null) ? _allTypes : _assemblyTypes[asm];

      if(includeAbstract == true)
      {
        foreach (Type t in typeList.Where(e => { return (type.IsAssignableFrom(e) == true && type != e); }))
        {
          yield return t;
        }
      }
      else
      {
        foreach (Type t in typeList.Where(e => { return (type.IsAssignableFrom(e) == true && type != e && e.IsAbstract == false); }))
        {
          yield return t;
        }
      }
    }

    static private AssemblyCache _all;

    /// <summary>
    /// Built from the assemblies loaded at first access; assemblies loaded later are missing unless
    /// AddAssembly is called on this instance.
    /// </summary>
    public static AssemblyCache GlobalAssemblyCache
    {
      get { 
        if(_all == null) {
          _all = new AssemblyCache();
          _all.AddAllAssemblies();
        }
        return _all;
      }
    }
  }
}
