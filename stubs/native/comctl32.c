/* Stand-in for comctl32's DllGetVersion under Mono (Linux): reports common controls 6.0, so list
   headers get their sort arrows through format flags (Mono's own list view draws the headers). */
struct DllVersionInfo
{
    int Size;
    int MajorVersion;
    int MinorVersion;
    int BuildNumber;
    int PlatformId;
};

int DllGetVersion(struct DllVersionInfo *info)
{
    if (info == 0 || info->Size < (int)sizeof *info)
        return (int)0x80070057; /* E_INVALIDARG */
    info->MajorVersion = 6;
    info->MinorVersion = 0;
    info->BuildNumber = 0;
    info->PlatformId = 2; /* DLLVER_PLATFORM_NT */
    return 0;
}
