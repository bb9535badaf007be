/// <summary>
/// Channel of a sound; ResAudio.type holds these values (0 music, 1 scene, 2 UI).
/// </summary>
public enum AudioChannelType
{
    BG,
    SceneAudio,
    UIAudio,
}
