/*
 * A selectable list item that also carries a list of text contents and a zero-based current page,
 * and exposes a one-based page number for display.
 */
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using System.Collections.Generic;

namespace Wellavio.Shared
{
    public class EBookUnitItem : SelectableListItem
    {
        private List<string> contents = new List<string>();

        public List<string> Contents
        {
            get { return contents; }
            set
            {
                if (Equals(Contents, value))
                    return;
                contents = value;
                RaisePropertyChanged(() => Contents);
            }
        }

        private int currentPage;

        /// <summary>
        /// Setting the page also notifies DisplayPageNo, which is derived from it; for example,
        /// CurrentPage 0 shows "1".
        /// </summary>
        public int CurrentPage
        {
            get { return currentPage; }
            set
            {
                if (currentPage == value)
                    return;
                currentPage = value;
                RaisePropertyChanged(() => DisplayPageNo);
                RaisePropertyChanged(() => CurrentPage);
            }
        }

        public string DisplayPageNo
        {
            get { return (CurrentPage + 1).ToString(); }
        }


    }
}
