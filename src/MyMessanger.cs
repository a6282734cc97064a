/// <summary>
/// The objective event's handler type: SurvivalLevelsManager's ObjectiveType_Name_Event and
/// Levels_Objectives' own event both reach handlers like Update_ObjectiveInfo.
/// </summary>
public delegate void Objective_Info_Del (string name, int counter);

namespace MyMessanger {
}
