// The direction AudioFader fades in.
public enum Fade {In, Out}
