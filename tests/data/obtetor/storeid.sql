SELECT ParamValue AS StoreId FROM OESI_Param WHERE ParamName = 'StoreId'
GO
