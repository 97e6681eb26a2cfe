/*
 * Holds loading progress for binding: header, status, current item, image, index and total. Each
 * setter raises PropertyChanged only when the value really changes, with strings compared
 * ordinally. Child loaders are kept in a list the caller can fill directly. SetComplete raises
 * Complete to announce the end of loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SolneNia.Data.FileDb
{
    public class _Loader : ILoader, INotifyPropertyChanged
    {
        public event EventHandler Complete;
        public event PropertyChangedEventHandler PropertyChanged;

        private readonly List<ILoader> mSubLoaders;
        private string mCurrentImage;
        private int mCurrentIndex;
        private string mCurrentItem;
        private string mHeader;
        private string mStatus;
        private int mTotalItems;

        public _Loader()
        { mSubLoaders = new List<ILoader>(); }

        /// <summary>
        /// Exposes the backing list itself, so additions through this property change the loader's
        /// own children.
        /// </summary>
        public IList<ILoader> SubLoaders => mSubLoaders;

        public string CurrentItem
        {
            get => mCurrentItem;
            set
            {
                // Ordinal comparison treats a change in letter case as a change and null replaced
                // by null as none, so no event is raised for the latter.
                if (string.Equals(mCurrentItem, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                mCurrentItem = value;
                OnPropertyChanged(nameof(CurrentItem));
            }
        }

        public int TotalItems
        {
            get => mTotalItems;
            set
            {
                if (mTotalItems == value)
                {
                    return;
                }

                mTotalItems = value;
                OnPropertyChanged(nameof(TotalItems));
            }
        }

        public int CurrentIndex
        {
            get => mCurrentIndex;
            set
            {
                if (mCurrentIndex == value)
                {
                    return;
                }

                mCurrentIndex = value;
                OnPropertyChanged(nameof(CurrentIndex));
                // Also announces CurrentItem, so bindings re-read the item whenever the index
                // moves, even though the stored item is not touched here.
                OnPropertyChanged(nameof(CurrentItem));
            }
        }

        public string CurrentImage
        {
            get => mCurrentImage;
            set
            {
                if (string.Equals(mCurrentImage, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                mCurrentImage = value;
                OnPropertyChanged(nameof(CurrentImage));
            }
        }

        public string Status
        {
            get => mStatus;
            set
            {
                if (string.Equals(mStatus, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                mStatus = value;
                OnPropertyChanged(nameof(Status));
            }
        }

        public string Header
        {
            get => mHeader;
            set
            {
                if (string.Equals(mHeader, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                mHeader = value;
                OnPropertyChanged(nameof(Header));
            }
        }

        /// <summary>
        /// Does nothing when no handler is attached; each call raises the event again, so it is not
        /// limited to one completion.
        /// </summary>
        public void SetComplete()
        {
            if (Complete != null)
            {
                Complete(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// The null check skips raising when nothing is subscribed.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
