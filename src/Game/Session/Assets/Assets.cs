/*
 * Asset names for materials, wall structures and the draw layers that sprites are sorted into.
 * BordersType has no members.
 */
namespace Game.Session.Assets {

public enum MaterialName { NONE, Objects }
public enum BordersType { }
public enum StructType { WALLSIMPLE }

public enum AnimationLayer {
  BackdropFar, BackdropClouds, BackdropBedrock, BackdropGround, BackdropRocks, BackdropPipe,
  RightEndcap, LotOverlay, EmptyFloor, LeftEndcap, Wallpaper, Grime, Worker, Deco, Walker,
  Foreground, Border, GridOverlay, FrontCloset, Pipes, Cursor,
}

} // namespace Game.Session.Assets
