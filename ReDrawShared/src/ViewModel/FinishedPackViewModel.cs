/*
 * Empty view model on the shared VMBase base class; it adds no state, commands or navigation
 * handling of its own.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using ReDraw.Shared.Messages;
using ReDraw.Shared.Models;
using ReDraw.Shared.Mvvm;
using ReDraw.Shared.Navigation;
using ReDraw.Shared.Services;
using ReDraw.Shared.Tools;

namespace ReDraw.Shared.ViewModel
{
    public class FinishedPackViewModel
        : VMBase
    {        
        public FinishedPackViewModel()
        {
            
        }
    }
}
