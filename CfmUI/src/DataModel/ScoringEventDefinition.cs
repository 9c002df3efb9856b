/*
 * Describes one scoring event type for the UI: its display name, its button text, and the
 * background and foreground colors used to show it. All values are set once by the constructor.
 */
using System;
using System.Drawing;
using CfmShared.Data;

namespace CfmUI.DataModel
{
    public class ScoringEventDefinition
    {
        // =================================================================
        // Properties
        // =================================================================
        private string buttonText;

        public ECfmScoringEventType EventType { get; private set; }
        public string Name { get; private set; }
        public string ButtonText
        {
            get { return buttonText; } 
            // Turns each literal backslash-n pair into a real line break, so the characters A\nB
            // become two lines, A and B. Null or empty input becomes an empty string, so
            // ButtonText is never null, unlike Name.
            private set
            {
                if (string.IsNullOrEmpty(value))
                {
                    buttonText = string.Empty;
                    return;
                }
                buttonText = value.Replace(@"\n", "\n");
            }
        }
        public Color BackColor { get; private set; }
        public Color ForeColor { get; private set; }

        // =================================================================
        // Constructor
        // =================================================================
        public ScoringEventDefinition(ECfmScoringEventType type, string name, string buttonText, Color backColor, Color foreColor)
        {
            EventType = type;
            Name = name;
            ButtonText = buttonText;
            BackColor = backColor;
            ForeColor = foreColor;
        }
    }
}
