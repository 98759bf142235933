/// <summary>
/// Eight light colors, valued 0–7 as sums of red 1, green 2, blue 4.
/// </summary>
public enum LightColor {  
    Black,  
    Red,  
    Green,  
    Yellow,  
    Blue,  
    Majenta,  
    Cyan,  
    White 
}
