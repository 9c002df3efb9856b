/*
 * Describes one scoring event stream: its id, whether its events are entered manually, its display
 * name and description, and the event definitions it offers. All of these are fixed at
 * construction.
 */
namespace CfmUI.DataModel
{
    public class ScoringEventStreamDefinition
    {
        // =================================================================
        // Properties
        // =================================================================
        public string StreamId { get; private set; }
        public bool IsManual { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }
        public ScoringEventDefinition[] EventDefinitionList { get; private set; }

        // =================================================================
        // Constructor
        // =================================================================
        public ScoringEventStreamDefinition(string streamId, bool isManual, string name,
                                            string description,
                                            ScoringEventDefinition[] eventDefinitions)
        {
            StreamId = streamId;
            IsManual = isManual;
            Name = name;
            Description = description;
            // Keeps the passed array itself, so the same array is shared with its creator and with
            // every caller that reads EventDefinitionList.
            EventDefinitionList = eventDefinitions;
        }

        // =================================================================
        // Handy public methods
        // =================================================================
        public override string ToString()
        {
            // Anything that formats the object as text shows the description rather than the id or
            // name.
            return Description;
        }
    }
}
