/*
 * Protobuf enum identifying the nine tutorial steps, numbered 0 to 8.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigTutorialTypes {

  #region Enums
  /// <summary>
  /// The values follow declaration order with no gaps, so each tutorial ID can index an array of
  /// nine entries, and OriginalName keeps the schema spelling.
  /// </summary>
  public enum TutorialTypeID {
    /// <summary>
    /// TutorialGoBattle is 0, the proto3 default, so an unset field decodes as TutorialGoBattle.
    /// </summary>
    [pbr::OriginalName("TUTORIAL_GO_BATTLE")] TutorialGoBattle = 0,
    [pbr::OriginalName("TUTORIAL_FIRST_ROULETTE")] TutorialFirstRoulette = 1,
    [pbr::OriginalName("TUTORIAL_FACEBOOK")] TutorialFacebook = 2,
    [pbr::OriginalName("TUTORIAL_FIRST_UPGRADE")] TutorialFirstUpgrade = 3,
    [pbr::OriginalName("TUTORIAL_PRESTIGE")] TutorialPrestige = 4,
    [pbr::OriginalName("TUTORIAL_SKIP_MISSION")] TutorialSkipMission = 5,
    [pbr::OriginalName("TUTORIAL_STARTER_PACK")] TutorialStarterPack = 6,
    [pbr::OriginalName("TUTORIAL_SET_NAME")] TutorialSetName = 7,
    [pbr::OriginalName("TUTORIAL_USE_JOYSTICK")] TutorialUseJoystick = 8,
  }

  #endregion

}

#endregion Designer generated code
