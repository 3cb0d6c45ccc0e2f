/*
 * Message naming a target view-model type, which can only be set through SetTargetViewModel and so
 * is restricted to IViewModel types.
 */
using System;
using Cyrono.Wpf.Framework.ViewModel;

namespace Cyrono.Enc.Client.v2.Messages
{
    public class NavigateToMessage
    {
        public Type ViewModelType { get; private set; }
        
        public void SetTargetViewModel<T>() where T : IViewModel
        {
            this.ViewModelType = typeof(T);
        }
    }
}
