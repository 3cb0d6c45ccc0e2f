/*
 * Reflects over a ViewModelBase subclass once, at construction, and turns its attributes and
 * naming conventions into lookup tables that drive command execution and change propagation.
 * Methods named EXEC_X and CEXEC_X back a command X. DependsOnPropertyAttribute links properties
 * and methods to the property names they watch, and three hook attributes attach guard, follow-up
 * and exception-handling methods to a target method. The internal entry points take a command or
 * property name, resolve it to a MethodInfo through a lazy cache and invoke it on the wrapped
 * instance: guards first, then the target, handlers on failure and follow-ups last. Every table is
 * filled in the constructor and only read afterwards, except the MethodInfo cache.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Input;


namespace Cyrono.Wpf.Framework.ViewModel
{

    /////////////
    /// This class handles only the message passing to its according peer object
    /// Strictly opposite to a plain function call, where the receiver might handle the call itself.
    /////////////
    internal sealed class InternalViewModelBaseDynamicManager : IDisposable
    {
        /// <summary>
        /// Methods whose names start with this prefix back a command: GetAllCommandNames strips it,
        /// so EXEC_Save yields command Save, and ExecuteViewModelCommand adds it back before
        /// lookup.
        /// </summary>
        private const string EXECUTE_PREFIX = "EXEC_";
        /// <summary>
        /// Prefix of a command's can-execute method, so CEXEC_Save answers for command Save; these
        /// methods are kept out of _methodMap and go into _commandMap instead.
        /// </summary>
        private const string CANEXECUTE_PREFIX = "CEXEC_";
        
        /// <summary>
        /// Instance methods of the view model keyed by name, minus every name that also exists on
        /// ViewModelBase; it is the source for the method, command and hook maps.
        /// </summary>
        private readonly ConcurrentDictionary<string, MemberInfo> _cachedAllMethods;
        /// <summary>
        /// Property name to the properties whose DependsOnPropertyAttribute names it, i.e. the
        /// inverse of what the attributes state.
        /// </summary>
        private readonly IDictionary<string, List<string>> _propertyMap;
        /// <summary>
        /// Property name to the non-CEXEC_ methods that depend on it, run by
        /// ExecuteAllMethodNamesDependsOnPropertysChanged.
        /// </summary>
        private readonly IDictionary<string, List<string>> _methodMap;
        /// <summary>
        /// Property name to the CEXEC_ method names, prefix included, that depend on it.
        /// </summary>
        private readonly IDictionary<string, List<string>> _commandMap;
        /// <summary>
        /// Hook name to the methods it guards; each hook returns bool, takes no parameters and runs
        /// first, a false result cancelling the guarded call.
        /// </summary>
        private readonly IDictionary<string, List<string>> _methodsWithPrecallAttribute;
        /// <summary>
        /// Hook name to the methods after which it runs; each hook returns void and takes no
        /// parameters.
        /// </summary>
        private readonly IDictionary<string, List<string>> _methodsWithPostcallAttribute;
        /// <summary>
        /// Hook name to the methods whose exceptions it handles; each hook returns bool and takes
        /// (string, Exception).
        /// </summary>
        private readonly IDictionary<string, List<string>> _methodsWithTryAndCatchDecorator;
        /// <summary>
        /// Only properties whose declared type is exactly ICommand, keyed by name; a property typed
        /// as a concrete command class is not included.
        /// </summary>
        private readonly IDictionary<string, PropertyInfo> _icommands;

        /// <summary>
        /// Filled lazily by GetMethodInfo; only successful lookups are stored.
        /// </summary>
        private readonly ConcurrentDictionary<string, MethodInfo> _cachedMethodInfos = new ConcurrentDictionary<string, MethodInfo>();
        private Type _viewModelPolymorphedType;
        private ViewModelBase _polymorphedObject;
                        
        
        public InternalViewModelBaseDynamicManager(ViewModelBase viewModelPolymorphedObject)
        {
            if (viewModelPolymorphedObject == null)
            {
                throw new ArgumentNullException(nameof(viewModelPolymorphedObject));
            }

            _polymorphedObject = viewModelPolymorphedObject;
            
            // reflect type
            _viewModelPolymorphedType = _polymorphedObject.GetType();
            
            // get all available methods
            var listOfAllMethods = GetAllMethodsButNotViewModelBaseMethods(_viewModelPolymorphedType);
            
            // get icommands
            _icommands = new Dictionary<string, PropertyInfo>();
            var icommands = _viewModelPolymorphedType.GetProperties().Where(a => a.PropertyType == typeof(ICommand));
            foreach (var ic in icommands)
            {
                _icommands.Add(ic.Name, ic);    
            }
            
            // ToDictionary keys by name, so two cached methods sharing a name (overloads) make the
            // constructor throw ArgumentException. The maps below all read this dictionary, so it
            // must be built first.
            _cachedAllMethods = new ConcurrentDictionary<string, MemberInfo>(
                listOfAllMethods.ToDictionary(
                    a => a.Name,
                    a => a));

            // Every public property takes part; one without the attribute contributes nothing
            // after inversion.
            _propertyMap = MapDependencies<DependsOnPropertyAttribute>(() => _viewModelPolymorphedType.GetProperties());
            // For example, a method Refresh whose DependsOnPropertyAttribute has Dependency Filter
            // produces the entry Filter -> [Refresh].
            _methodMap = MapDependencies<DependsOnPropertyAttribute>(() =>
                _cachedAllMethods.
                    Where(m => !m.Key.StartsWith(CANEXECUTE_PREFIX)).
                    Select(m => m.Value));

            _commandMap = MapDependencies<DependsOnPropertyAttribute>(() => 
                _cachedAllMethods.
                    Where(m => m.Key.StartsWith(CANEXECUTE_PREFIX)).
                    Select(m => m.Value));

            // The hook maps come last because each looks its hook names up in _cachedAllMethods.
            _methodsWithPrecallAttribute = GetMethodMapForPreCalls();
            _methodsWithPostcallAttribute = GetMethodMapForPostCalls();
            _methodsWithTryAndCatchDecorator = GetMethodMapForCatchedCalls();
        }

        /// <summary>
        /// The attribute sits on the guarded method, and its Dependency names the hook. Pairs whose
        /// hook doesn't return bool or takes parameters are dropped. A Dependency naming no cached
        /// method makes the indexer throw KeyNotFoundException.
        /// </summary>
        private IDictionary<string, List<string>> GetMethodMapForPreCalls()
        {
            // build simple map for all methods each method -> method beforexecute
            var dependencyMap = _cachedAllMethods.ToDictionary(
                p => p.Key,
                p =>
                    p.Value.
                    GetCustomAttributes(typeof(MethodBeforeExecutePropertyAttribute), true).
                    Cast<MethodBeforeExecutePropertyAttribute>().
                    Select(a => a.Dependency).
                    ToList());

            // flatten output list
            var flattened = dependencyMap.Keys.
                SelectMany(key => dependencyMap[key], (key, value) => new { key, value }).
                Select(a => new { a, mi = _cachedAllMethods[a.value] as MethodInfo }).
                Where(a => a.mi is MethodInfo && a.mi.ReturnType == typeof(bool) && a.mi.GetParameters().Length == 0).
                Select(a => new { a.a.key, a.a.value });

            // Groups pairs by hook: if EXEC_Save and EXEC_Delete both name CanProceed, the result
            // is CanProceed -> [EXEC_Save, EXEC_Delete]. The deferred flattened query is re-run
            // for each distinct hook.
            return flattened.
                Select(a => a.value).
                Distinct().
                ToDictionary(
                    a => a,
                    a => flattened.Where(f => f.value == a).Select(f => f.key).ToList());
        }

        /// <summary>
        /// Same shape as GetMethodMapForPreCalls for MethodAfterExecutePropertyAttribute, but a
        /// hook qualifies only if it returns void and takes no parameters.
        /// </summary>
        private IDictionary<string, List<string>> GetMethodMapForPostCalls()
        {
            // build simple map for all methods each method -> method executethis method own when method valid
            var dependencyMap = _cachedAllMethods.ToDictionary(
                p => p.Key,
                p =>
                    p.Value.
                        GetCustomAttributes(typeof(MethodAfterExecutePropertyAttribute), true).
                        Cast<MethodAfterExecutePropertyAttribute>().
                        Select(a => a.Dependency).
                        ToList());

            // flatten output list
            var flattened = dependencyMap.Keys.
                SelectMany(key => dependencyMap[key], (key, value) => new { key, value }).
                Select(a => new { a, mi = _cachedAllMethods[a.value] as MethodInfo }).
                Where(a => a.mi is MethodInfo && a.mi.ReturnType == typeof(void) && a.mi.GetParameters().Length == 0).
                Select(a => new { a.a.key, a.a.value });

            return flattened.
                Select(a => a.value).
                Distinct().
                ToDictionary(
                    a => a,
                    a => flattened.Where(f => f.value == a).Select(f => f.key).ToList());
        }

        /// <summary>
        /// Same shape again for MethodRunIntoExceptionExecutePropertyAttribute; a handler qualifies
        /// only if it returns bool and takes exactly (string, Exception), the arguments
        /// HandleMethodCanRunIntoException passes.
        /// </summary>
        private IDictionary<string, List<string>> GetMethodMapForCatchedCalls()
        {
            // build simple map for all methods each method -> method executethis method own when method valid
            var dependencyMap = _cachedAllMethods.ToDictionary(
                p => p.Key,
                p =>
                    p.Value.
                        GetCustomAttributes(typeof(MethodRunIntoExceptionExecutePropertyAttribute), true).
                        Cast<MethodRunIntoExceptionExecutePropertyAttribute>().
                        Select(a => a.Dependency).
                        ToList());

            // flatten output list
            var flattened = dependencyMap.Keys.
                SelectMany(key => dependencyMap[key], (key, value) => new { key, value }).
                Select(a => new { a, mi = _cachedAllMethods[a.value] as MethodInfo }).
                Where(a => a.mi is MethodInfo && a.mi.ReturnType == typeof(bool)).
                Select(a => new { a, parameters = a.mi.GetParameters() }).
                Where(a => a.parameters.Length == 2 && a.parameters[0].ParameterType == typeof (string) && a.parameters[1].ParameterType == typeof (Exception)).
                Select(a => new { a.a.a.key, a.a.a.value });

            return flattened.
                Select(a => a.value).
                Distinct().
                ToDictionary(
                    a => a,
                    a => flattened.Where(f => f.value == a).Select(f => f.key).ToList());
        }

        /// <summary>
        /// Reads the Dependency of every T attribute on each member, inherited ones included, and
        /// inverts member -&gt; dependencies into dependency -&gt; members. Members are keyed by
        /// name, so two members with one name throw ArgumentException.
        /// </summary>
        private static IDictionary<string, List<string>> MapDependencies<T>(Func<IEnumerable<MemberInfo>> getInfo)
            where T : DependsOnPropertyAttribute
        {
            var typeHasDependsOnPropertyAttribute = getInfo.Invoke().ToDictionary(
                p => p.Name,
                p => p.GetCustomAttributes(typeof(T), true).Cast<T>().Select(a => a.Dependency).ToList());

            return Invert(typeHasDependsOnPropertyAttribute);
        }

        /// <summary>
        /// Turns key -&gt; values into value -&gt; keys: {A: [X, Y], B: [X]} becomes {X: [A, B], Y:
        /// [A]}. Keys with empty lists vanish, and a value listed twice under one key makes that
        /// key appear twice in the result list.
        /// </summary>
        private static IDictionary<string, List<string>> Invert(IDictionary<string, List<string>> map)
        {
            // flatten output list
            var flattened = map.Keys.
                SelectMany(key => map[key], (key, value) => new KeyValuePair<string, string>(key, value));

            return flattened.
                Select(a => a.Value).
                Distinct().
                ToDictionary(
                    a => a,
                    a => flattened.Where(f => f.Value == a).Select(f => f.Key).ToList());
        }

        /// <summary>
        /// Filters by name only. An override of a ViewModelBase method is excluded, as is any
        /// method sharing a name with one, including those inherited from object, together with all
        /// overloads of that name.
        /// </summary>
        private static IEnumerable<MemberInfo> GetAllMethodsButNotViewModelBaseMethods(Type childType)
        {
            var baseMethods = typeof(ViewModelBase).
                 GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).
                 Cast<MemberInfo>();

            return childType.
                 GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).
                 Cast<MemberInfo>().
                 Where(m => !baseMethods.Any(b => b.Name == m.Name));
        }

        internal IEnumerable<MemberInfo> GetAllMethods()
        {
            return _cachedAllMethods.Values.AsEnumerable();
        }

        /// <summary>
        /// Yields command names with EXEC_ stripped, evaluated lazily over the cache.
        /// </summary>
        internal IEnumerable<string> GetAllCommandNames()
        {
            return
                _cachedAllMethods.
                    Where(m => m.Key.StartsWith(EXECUTE_PREFIX)).
                    Select(m => m.Key.Substring(EXECUTE_PREFIX.Length));
        }

        /// <summary>
        /// Iterator, so the lookup happens only on enumeration; an unknown property yields nothing,
        /// and names keep their CEXEC_ prefix.
        /// </summary>
        internal IEnumerable<string> GetAllCanExecuteCommandNamesDependsOnPropertysChanged(string propertyName)
        {
            if (!_commandMap.ContainsKey(propertyName))
            {
                yield break;
            }

            foreach (var command in _commandMap[propertyName])
            {
                yield return command;
            }
        }

        /// <summary>
        /// Each dependent method runs through ExecuteMethod with no arguments and so gets its own
        /// pre-calls, handlers and post-calls. EXEC_ methods sit in _methodMap too and run here if
        /// they declare a dependency.
        /// </summary>
        internal void ExecuteAllMethodNamesDependsOnPropertysChanged(string propertyName)
        {
            foreach (var methodName in GetAllMethodNamesDependsOnPropertysChanged(propertyName))
            {
                ExecuteMethod(methodName);
            }
        }
        
        internal IEnumerable<string> GetAllMethodNamesDependsOnPropertysChanged(string propertyName)
        {
            if (!_methodMap.ContainsKey(propertyName))
            {
                yield break;    
            }

            foreach (var methodName in _methodMap[propertyName])
            {
                yield return methodName;
            }
        }

        /// <summary>
        /// Returns the stored list itself, or an empty sequence for an unknown name.
        /// </summary>
        internal IEnumerable<string> GetAllPropertyNamesDependsOnPropertysChanged(string propertyName)
        {
            if (_propertyMap.ContainsKey(propertyName))
            {
                return _propertyMap[propertyName];
            }
            return Enumerable.Empty<string>();
        }

        /// <summary>
        /// propertyName is the name of an ICommand property. Its getter is invoked, and the event
        /// is raised only when the result is a DelegateCommand, so null and other ICommand
        /// implementations are ignored.
        /// </summary>
        internal void RaiseCanExecuteChanged(string propertyName)
        {            
            if (_icommands.ContainsKey(propertyName))
            {
                var command = _icommands[propertyName].GetGetMethod().Invoke(_polymorphedObject, null) as DelegateCommand;
                if (command != null)
                {
                    command.RaiseCanExecuteChanged();    
                }
            }
        }

        internal void VerifyDependencies()
        {
        }

        /// <summary>
        /// Runs every hook whose guarded list contains methodName, in the map's enumeration order,
        /// and stops at the first false. A name without hooks returns true. Exceptions from a hook
        /// are not caught here.
        /// </summary>
        internal bool HandlePrecalls(string methodName)
        {
            var methodsWithPrecallDefinitions = _methodsWithPrecallAttribute.Where(a => a.Value.Contains(methodName));
            if (methodsWithPrecallDefinitions.Any())
            {
                foreach (var mDef in methodsWithPrecallDefinitions)
                {
                    if (!ExecuteMethod<bool>(mDef.Key))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// All only iterates here: the lambda always returns true, so every matching hook runs.
        /// Each hook goes through ExecuteMethod and thus gets its own pre-calls, handlers and
        /// post-calls.
        /// </summary>
        internal void HandlePostcalls(string methodName)
        {
            var methodsWithPostcallDefinitions = _methodsWithPostcallAttribute.Where(a => a.Value.Contains(methodName));
            methodsWithPostcallDefinitions.All(mDef =>
            {
                ExecuteMethod(mDef.Key);
                return true;
            });
        }

        /// <summary>
        /// Passes the target name and exception to each matching handler and stops at the first
        /// false. It returns true only if at least one handler exists and all of them return true;
        /// false tells the caller to rethrow.
        /// </summary>
        internal bool HandleMethodCanRunIntoException(string methodName, Exception exception)
        {
            var catchMethods = _methodsWithTryAndCatchDecorator.Where(a => a.Value.Contains(methodName));
            if (catchMethods.Any())
            {
                foreach (var mDef in catchMethods)
                {
                    if (!ExecuteMethod<bool>(mDef.Key, methodName, exception))
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tries a public lookup first, then public and non-public instance methods. Type.GetMethod
        /// throws AmbiguousMatchException for an overloaded name. Misses aren't cached, so an
        /// unknown name is reflected again on each call.
        /// </summary>
        internal MethodInfo GetMethodInfo(string methodName)
        {
            if (_cachedMethodInfos.ContainsKey(methodName))
            {
                return _cachedMethodInfos[methodName];
            }

            var type = _viewModelPolymorphedType;
            var methodInfo = type.GetMethod(methodName) ?? type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (methodInfo != null)
            {
                _cachedMethodInfos.TryAdd(methodName, methodInfo);
            }
            return methodInfo;
        }

        /// <summary>
        /// True when the name is a key of any hook map, i.e. a registered pre-call, post-call or
        /// exception hook, not a method those hooks guard.
        /// </summary>
        internal bool VerifyNameInPrePostAndDecorationMethods(string propertyName)
        {
            if (_methodsWithPostcallAttribute.ContainsKey(propertyName))
            {
                return true;
            }

            if (_methodsWithPrecallAttribute.ContainsKey(propertyName))
            {
                return true;
            }

            if (_methodsWithTryAndCatchDecorator.ContainsKey(propertyName))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A missing EXEC_ method is ignored silently. Guards may veto the call, and post-calls run
        /// only after a normal return or after an exception the handlers accept.
        /// </summary>
        internal void ExecuteViewModelCommand(string commandName, object parameter)
        {
            var methodInfo = GetMethodInfo(EXECUTE_PREFIX + commandName);
            if (methodInfo == null)
            {
                return;
            }

            // Hooks are registered against the method name with the EXEC_ prefix, so pre-calls,
            // handlers and post-calls use methodInfo.Name.
            if (!HandlePrecalls(methodInfo.Name))
            {
                return;
            }
            
            try
            {
                var parameters = methodInfo.GetParameters();
                // A one-parameter method receives the command parameter; otherwise no arguments
                // are passed, so a method with more parameters makes Invoke throw, and that
                // exception reaches the handlers like any other.
                methodInfo.Invoke(_polymorphedObject, parameters.Length == 1 ? new[] { parameter } : null);
            }
            catch (Exception e)
            {
                // Handlers get the exception as caught, so one thrown inside the method arrives
                // wrapped in TargetInvocationException and is rethrown in that form, unlike in
                // ExecuteMethod.
                if (!HandleMethodCanRunIntoException(methodInfo.Name, e))
                {
                    throw e;
                }
            }
            HandlePostcalls(methodInfo.Name);
        }

        /// <summary>
        /// A command without a CEXEC_ method is always executable. The result is unboxed to bool,
        /// so the method must return bool.
        /// </summary>
        internal bool ExecuteViewModelCommandsCanExecute(string commandName, object parameter)
        {
            var canExecuteMethod = GetMethodInfo(CANEXECUTE_PREFIX + commandName);
            if (canExecuteMethod == null)
            {
                return true;
            }
            
            return (bool)canExecuteMethod.Invoke(_polymorphedObject, canExecuteMethod.GetParameters().Length == 1 ? new[] { parameter } : null);
        }


        // helper
        private void ExecuteMethod(string name)
        {
            // execute method name
            var methodInfo = GetMethodInfo(name);
            // Runs a parameterless method by name through the same pipeline as commands: a missing
            // method is skipped, guards can veto, handlers may absorb an exception and post-calls
            // follow.
            if (methodInfo == null)
            {
                return;
            }

            if (!HandlePrecalls(name))
            {
                return;
            }
            
            try
            {
                methodInfo.Invoke(_polymorphedObject, null);
            }
            catch (Exception e)
            {
                if (!HandleMethodCanRunIntoException(name, e))
                {
                    Exception ex = e;
                    // An unhandled failure is unwrapped, so the caller sees the method's own
                    // exception rather than the reflection wrapper.
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        ex = e.InnerException;
                    }
                    throw ex;
                }
            }
            HandlePostcalls(name);

        }

        /// <summary>
        /// Invokes a hook directly with the given arguments, without hooks of its own. A missing
        /// method yields default(T), which for bool is false, so HandlePrecalls treats it as a veto
        /// and HandleMethodCanRunIntoException as unhandled.
        /// </summary>
        private T ExecuteMethod<T>(string name, params object[] parameters)
        {
            var methodInfo = GetMethodInfo(name);
            if (methodInfo == null)
            {
                return default(T);
            }

            var ps = methodInfo.GetParameters();
            // The argument count must match exactly; the message lists the expected parameter
            // types and names.
            if (parameters.Length != ps.Length)
            {
                throw new ArgumentException($"parameters count for '{name}' must be '{ps.Length}'.\n{string.Join(",", ps.Select(a => a.ParameterType + " " + a.Name))}");
            }

            // Exceptions from the hook propagate wrapped in TargetInvocationException, and the
            // cast throws if the result isn't a T.
            return (T)methodInfo.Invoke(_polymorphedObject, parameters);
        }


        public void Dispose()
        {
        }

    }
}
