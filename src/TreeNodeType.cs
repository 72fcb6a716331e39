/// <summary>
/// Four tree node kinds numbered from zero: base, model, component, configuration.
/// </summary>
public enum TreeNodeType
{
	BASE_NODE = 0,
	MODEL_NODE = 1,
	COMPONENT_NODE = 2,
	CONFIGURATION_NODE = 3,
};
