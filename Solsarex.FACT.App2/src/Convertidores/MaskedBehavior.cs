using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Solsarex.FACT.App2.Convertidores
{
    /// <summary>
    /// Reformats an Entry's text as the user types so literal mask characters appear in place.
    /// </summary>
    public class MaskedBehavior : Behavior<Entry>
    {
        // Define the mask.  Use X as a placeholder for typed characters;
        // any other character is inserted as a literal.
        // Example:  mask="XXX XXX XXXX"
        //           Input:  1112223333
        //           Result: 111 222 3333
        public string Mask
        {
            get { return _mask; }
            set
            {
                _mask = value;
                // Rebuilds the literal-position table whenever the mask changes.
                SetPositions();
            }
        }
        private string _mask = "";

        protected override void OnAttachedTo(Entry entry)
        {
            entry.TextChanged += OnEntryTextChanged;
            base.OnAttachedTo(entry);
        }

        protected override void OnDetachingFrom(Entry entry)
        {
            entry.TextChanged -= OnEntryTextChanged;
            base.OnDetachingFrom(entry);
        }

        // Store positions to replace as we go along to make
        // replacing more efficient
        IDictionary<int, char> _positions;

        void SetPositions()
        {
            // A null or empty mask clears the table, which makes the text handler do nothing.
            if (String.IsNullOrEmpty(Mask))
            {
                _positions = null;
                return;
            }

            var positions = new Dictionary<int, char>();
            for (int i = 0; i < Mask.Length; i++)
            {
                // Only non-X characters are recorded, keyed by their index in the mask.
                if (Mask[i] != 'X')
                    positions.Add(i, Mask[i]);
            }
            _positions = positions;
        }

        void OnEntryTextChanged(object sender, TextChangedEventArgs args)
        {
            var entry = sender as Entry;
            string text = entry.Text;

            // If no mask or there is no text, just return
            if (String.IsNullOrWhiteSpace(text) || _positions == null)
                return;

            // If the text is too long, cut off the last character
            if (text.Length > _mask.Length)
            {
                // Setting Text fires TextChanged again; the nested call then handles the shortened
                // text.
                entry.Text = text.Remove(text.Length - 1);
                return;
            }

            // Check each position that has a literal character
            // If the text is longer than the position, insert the
            // character into the text
            foreach (var position in _positions)
            {
                // A literal is inserted only once the text reaches its position, e.g. mask "XXX
                // XXX XXXX" with "1112" becomes "111 2".
                if (text.Length >= position.Key + 1)
                {
                    var literal = position.Value.ToString();
                    if (text.Substring(position.Key, 1) != literal)
                        text = text.Insert(position.Key, literal);
                }
            }

            // Assigning only when changed avoids re-entering this handler with identical text.
            if (entry.Text != text)
                entry.Text = text;
        }
    }
}
