/* Stand-in for Windows' dwmapi.dll (Desktop Window Manager), built by stubs/lay as libdwmapi.so
   beside the program, where Mono finds it for BaseForm's and FormShadow's DllImport: there is no
   desktop composition here, so the forms take the class-style drop shadow. */

int DwmIsCompositionEnabled(int *enabled)
{
    *enabled = 0;
    return 0;
}

int DwmSetWindowAttribute(void *hwnd, int attribute, const void *value, int size)
{
    return 0;
}

int DwmExtendFrameIntoClientArea(void *hwnd, const void *margins)
{
    return 0;
}
