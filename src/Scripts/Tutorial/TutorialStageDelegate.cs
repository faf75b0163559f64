// What a tutorial stage runs when it is completed (the group's NextStageDelegate, EmptyDelegate or its own step).
public delegate void TutorialStageDelegate(TutorialKey key, TutorialStage stage);
