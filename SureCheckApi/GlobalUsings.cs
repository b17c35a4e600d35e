// The string table the SureCheckApi code reads as obfuscator.ce is the table in 096 src/bp.
global using obfuscator = bp;
