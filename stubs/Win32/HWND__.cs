// Stand-in for the native window-handle type HWND__ that a mixed-mode build takes from the Windows
// headers; only its address is used.
public struct HWND__
{
}
