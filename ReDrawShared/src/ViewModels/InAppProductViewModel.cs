/*
 * Bindable description of one in-app product. Name, Description, Price, ImageUrl and IsPurchased
 * raise change notifications when they change. Id is fixed by the constructor. DefaultPrice,
 * TargetPack and Function are plain properties set by whoever builds the list. TargetPack is
 * nullable, so a product need not point at a pack.
 */
using System;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using ReDraw.Shared.Models;

namespace ReDraw.Shared.ViewModels
{
    public class InAppProductViewModel : ViewModelBase
    {
        private string _Name;
        private string _Description;
        private string _Price;
        private string _ImageUrl;
        private bool _IsPurchased;

        public string Id { get; private set; }
        public string DefaultPrice { get; set; }
        public Pack? TargetPack { get; set; }
        /// <summary>
        /// Delegate stored for the caller to run; this class never invokes it.
        /// </summary>
        public Func<Task> Function { get; set; }

        public string Name
        {
            get { return _Name; }
            set { Set(ref _Name, value); }
        }

        public string Description
        {
            get { return _Description; }
            set { Set(ref _Description, value); }
        }

        public string Price
        {
            get { return _Price; }
            set { Set(ref _Price, value); }
        }

        public string ImageUrl
        {
            get { return _ImageUrl; }
            set { Set(ref _ImageUrl, value); }
        }

        public bool IsPurchased
        {
            get { return _IsPurchased; }
            set { Set(ref _IsPurchased, value); }
        }

        public InAppProductViewModel(string id)
        {
            Id = id;
        }
    }
}
