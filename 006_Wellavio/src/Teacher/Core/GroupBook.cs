using System.ComponentModel;
using Newtonsoft.Json;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// An extra exercise set of a unit that can be added to a week's homework.
    /// </summary>
    public class GroupBook : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("order_num")]
        public int OrderNum { get; set; }

        private bool _isSelected;
        [JsonIgnore]
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                    return;
                _isSelected = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
            }
        }
    }
}
