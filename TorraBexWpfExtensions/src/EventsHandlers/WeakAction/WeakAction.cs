using System;
using System.Reflection;

namespace TorraBex.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// An action that holds its target weakly, so it does not keep the target alive; with
    /// keepTargetAlive the target is held strongly and the action runs as long as the WeakAction exists.
    /// Once a weakly held target is collected, Execute does nothing.
    /// </summary>
    public class WeakAction<T>
    {
        private readonly MethodInfo _method;
        private readonly WeakReference _targetReference;
        private readonly object _target;

        public WeakAction(Action<T> action, bool keepTargetAlive = false)
        {
            _method = action.Method;
            if (action.Target != null)
            {
                _targetReference = new WeakReference(action.Target);
                if (keepTargetAlive)
                {
                    _target = action.Target;
                }
            }
        }

        public void Execute(T parameter)
        {
            object target = _target ?? _targetReference?.Target;
            if (_targetReference != null && target == null)
            {
                return;
            }

            _method.Invoke(target, new object[] { parameter });
        }
    }

    /// <summary>
    /// The function counterpart of <see cref="WeakAction{T}"/>: Execute returns the default value once a
    /// weakly held target is collected.
    /// </summary>
    public class WeakFunc<TResult>
    {
        private readonly MethodInfo _method;
        private readonly WeakReference _targetReference;
        private readonly object _target;

        public WeakFunc(Func<TResult> func, bool keepTargetAlive = false)
        {
            _method = func.Method;
            if (func.Target != null)
            {
                _targetReference = new WeakReference(func.Target);
                if (keepTargetAlive)
                {
                    _target = func.Target;
                }
            }
        }

        public TResult Execute()
        {
            object target = _target ?? _targetReference?.Target;
            if (_targetReference != null && target == null)
            {
                return default(TResult);
            }

            return (TResult)_method.Invoke(target, null);
        }
    }
}
