-- The IxriVex database (SQLite). Made on first use in the program folder by BaseProcess.GetConnection.
-- Each table is named after its data-access class; its columns are the entity's property names.
-- Decimals are NUMERIC, times are TEXT 'yyyy-MM-dd HH:mm:ss.fff', ints and longs are INTEGER.

-- == core: settings, exchanges, accounts, symbols ==

-- == spot: rules, templates, records, robot ==

-- == contracts and trends ==
