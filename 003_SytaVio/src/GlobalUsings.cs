// The feature classes use Identifier and the GML interfaces without naming their namespace,
// and the EGiB constructors call the register change class Change; one class serves both names.
global using SytaVio.GML;
global using Change = SytaVio.EGiB.PodstawaPrawna.EGB_Zmiana;
