/* Stand-in for the native (C++) DLL of the Dorrinex installation, which the APIProfileTest plug-in loads and frees. */
int dorrinex_api_version(void) { return 1; }
