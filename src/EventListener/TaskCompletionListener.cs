/*
 * Turns a Google Play services task's success or failure callback into a .NET event. Both events
 * pass empty arguments, so the task's result and exception are dropped.
 */
using Android.Gms.Tasks;

using Java.Lang;

using System;

namespace LorreNo.EventListener
{
    internal class TaskCompletionListener : Java.Lang.Object,
        IOnSuccessListener, IOnFailureListener
    {
        public event EventHandler Success;
        public event EventHandler Failure;
        public void OnFailure(Java.Lang.Exception e) => Failure?.Invoke(this, EventArgs.Empty);
        public void OnSuccess(Java.Lang.Object result) => Success?.Invoke(this, EventArgs.Empty);
    }
}
