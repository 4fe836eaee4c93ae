/// <summary>
/// 房间 id
/// </summary>
public enum EneumRoomId
{
    eNone = 0,
    eRoom = 1,      //卧室
    eFitness = 2,   //健身房
    eFood = 3,      //食堂
}
