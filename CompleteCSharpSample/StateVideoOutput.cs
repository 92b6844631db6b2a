using System.Collections.Generic;
using System.Xml.Serialization;

namespace CompleteCSharpSample
{
    /// <summary>
    /// Container of states of a Ixdalin Video SDK VideoOutput.
    /// </summary>
    [XmlRoot(ElementName="VideoOutput")]
    public class StateVideoOutput: IStateOwner
    {
        /// <summary>
        /// XML serialize index.
        /// </summary>
        public int Index {
            get { return m_index; }
            set { m_index = value; }
        }

        /// <summary>
        /// XML serialize name.
        /// </summary>
        public string Name {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// XML serialize DisplayConfiguration state.
        /// </summary>
        [XmlElement(ElementName="DisplayConfiguration")]
        public StateDisplayConfiguration DisplayConfigurationState {
            get { return m_displayConfigurationState; }
            set { m_displayConfigurationState = value; }
        }

        /// <summary>
        /// XML serialize list of supported DisplayLayout states.
        /// </summary>
        [XmlArray(ElementName="SupportedLayouts")]
        [XmlArrayItem(ElementName="SupportedLayout")]
        public StateDisplayLayout[] SupportedDisplayLayoutStates {
            // Returns a copy each time, so changing the array never changes the stored list;
            // sub-states are added only through Add or this setter.
            get { return m_supportedDisplayLayoutStates.ToArray(); }
            set {
                // A null array clears the list instead of storing null, so the getter's ToArray
                // never meets a null list, and an omitted XML element leaves an empty list.
                if (null == value) {
                    m_supportedDisplayLayoutStates.Clear();
                } else {
                    // Copies the array into a new list, so later changes to the caller's array do
                    // not reach this state.
                    m_supportedDisplayLayoutStates = new List<StateDisplayLayout>(value);
                }
            }
        }

        /// <summary>
        /// XML serialize list of VideoOutputChannel states.
        /// </summary>
        [XmlArray(ElementName="VideoOutputChannels")]
        [XmlArrayItem(ElementName="VideoOutputChannel")]
        public StateVideoOutputChannel[] VideoOutputChannelStates {
            get { return m_videoOutputChannelStates.ToArray(); }
            set {
                if (null == value) {
                    m_videoOutputChannelStates.Clear();
                } else {
                    m_videoOutputChannelStates = new List<StateVideoOutputChannel>(value);
                }
            }
        }

        /// <summary>
        /// Adds a sub state to the list of states of this state.
        /// </summary>
        /// <param name="state">State to add.</param>
        public void Add(object state)
        {
            // Matches on the exact runtime type, so a subclass of either state type is ignored.
            // Types other than the two listed are dropped without error. A null state throws here.
            if (state.GetType() == typeof(StateDisplayLayout)) {
                m_supportedDisplayLayoutStates.Add((StateDisplayLayout)state);
            } else if (state.GetType() == typeof(StateVideoOutputChannel)) {
                m_videoOutputChannelStates.Add((StateVideoOutputChannel)state);
            }
        }

        /// <summary>
        /// Removes state from the list of states of this state.
        /// </summary>
        /// <param name="state">State to remove.</param>
        public void Remove(object state)
        {
            if (state.GetType() == typeof(StateDisplayLayout)) {
                // Removes only the first matching entry, so a state added twice needs two calls.
                m_supportedDisplayLayoutStates.Remove((StateDisplayLayout)state);
            } else if (state.GetType() == typeof(StateVideoOutputChannel)) {
                m_videoOutputChannelStates.Remove((StateVideoOutputChannel)state);
            }
        }

        /// <summary>
        /// Check if this state contains a state.
        /// </summary>
        /// <param name="state">State to check for containment.</param>
        /// <returns>true if state is a sub state of this state.</returns>
        public bool Contains(object state)
        {
            // Returns false for any type other than the two sub-state types rather than throwing.
            if (state.GetType() == typeof(StateDisplayLayout)) {
                return m_supportedDisplayLayoutStates.Contains((StateDisplayLayout)state);
            } else if (state.GetType() == typeof(StateVideoOutputChannel)) {
                return m_videoOutputChannelStates.Contains((StateVideoOutputChannel)state);
            } else {
                return false;
            }
        }

        /// <summary>
        /// Lists to hold states of resources owned by this state.
        /// </summary>
        private int m_index = -1;
        /// <summary>
        /// The name starts empty rather than null and the index starts at -1, so an unset output
        /// serializes with these values.
        /// </summary>
        private string m_name = "";
        /// <summary>
        /// Starts with a default display configuration, so the property reads non-null until
        /// something else is assigned.
        /// </summary>
        private StateDisplayConfiguration m_displayConfigurationState = new StateDisplayConfiguration();
        private List<StateDisplayLayout> m_supportedDisplayLayoutStates = new List<StateDisplayLayout>();
        private List<StateVideoOutputChannel> m_videoOutputChannelStates = new List<StateVideoOutputChannel>();
    }
}
